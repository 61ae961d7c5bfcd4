/*
 * Serves a page and two session-enabled page methods that return one center's rooms and today's
 * schedule. Page load copies the session's center id into a hidden field, or redirects to the
 * login page when none is set. Each method first checks that the requested center id matches the
 * session's, then turns DataTable rows into an array.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using System.Web.Services;
public partial class todayBatch : System.Web.UI.Page
{
    static int cid;
    protected void Page_Load(object sender, EventArgs e)
    {
        if ( Session["centerid"] != null)
        {
            centerHd.Value = Session["centerid"].ToString();
        }
        else
        {
            Response.Redirect("~/Default.aspx");
        }
    }
    /// <summary>
    /// Returns true only when a session exists and its center id, trimmed and parsed as an integer,
    /// equals the argument. A missing or unparsable value gives false.
    /// </summary>
    private static bool IsSessionCenter(int centerId)
    {
        HttpContext context = HttpContext.Current;
        if (context == null || context.Session == null || context.Session["centerid"] == null)
        {
            return false;
        }
        int sessionCenter;
        return int.TryParse(context.Session["centerid"].ToString().Trim(), out sessionCenter)
            && sessionCenter == centerId;
    }

    [WebMethod(EnableSession = true)]
    public static Room[] getRooms(int centerId)
    {
        if (!IsSessionCenter(centerId))
        {
            // A mismatched center yields an empty array, not an error.
            return new Room[0];
        }
        Room roomObj = new Room();
        DataTable dt = roomObj.AllRooms();
        List<Room> rs = new List<Room>();
        // Filters all rooms by the Center column in memory. For centerId 3 the filter expression
        // is "Center=3".
        DataRow[] dr = dt.Select("Center=" + centerId);
        foreach (DataRow r in dr)
        {
            Room room = new Room();

            room.roomId = Convert.ToInt32(r["roomId"].ToString());
            room.roomName = r["roomName"].ToString();
            room.supportTech = r["RoomTech"].ToString();
            room.Strength = Convert.ToInt16(r["Strenght"].ToString());
            rs.Add(room);
        }
        return rs.ToArray();

    }

    [WebMethod(EnableSession = true)]
    public static BatchSchedule[] GetTodaysSchedule(int cid,int day)
    {
        if (!IsSessionCenter(cid))
        {
            return new BatchSchedule[0];
        }
        BatchSchedule batchObj = new BatchSchedule();

        DataTable dt = batchObj.getTodaySchedule(cid,day);

        List<BatchSchedule> batches = new List<BatchSchedule>();

        // Column names are read exactly as the table returns them, and a missing column throws.
        foreach (DataRow dr in dt.Rows)
        {
            BatchSchedule batch = new BatchSchedule();
            batch.startTime = dr["startTime"].ToString();
            batch.endTime = dr["endTime"].ToString();
            batch.roomName = dr["roomName"].ToString();
            batch.batchName = dr["bacthName"].ToString();
            batches.Add(batch);
        }
        
        return batches.ToArray();
    }



}
