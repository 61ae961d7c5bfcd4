/*
 * Logs a user in by passing the typed username and password to Counsellor.Login, storing the
 * returned center id in session and redirecting on success. Page load only shows an alert when no
 * center id is in session.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using System.Web.Services;
public partial class Default2 : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["centerid"] != null)
        {
        }
        else
        {
            Response.Write("<script>alert('Your session is expired')</script>");
        }
    }
    protected void BtnLogin_Click(object sender, EventArgs e)
    {
        int centerid = 0;
        Counsellor obj = new Counsellor();

        obj.co_uname = txtUserName.Text;
        obj.co_pass = txtPassword.Text;
        centerid = obj.Login();
        // A returned id of 0 means the login failed. Any other value becomes the session's center
        // id, which the other pages check.
        if (centerid != 0)
        {
            Session["centerid"] = centerid;
            Response.Redirect("~/Counsellor/Batches.aspx");

        }
        else
        {
            lblError.Visible = true;
            lblError.Text = "Username and Password is wrong!";
        }

    }
}
