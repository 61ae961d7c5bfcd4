using System;
using System.Data;

public class Counsellor
{
    public string co_uname;
    public string co_pass;

    // The center id of the counsellor whose user name and password both match, 0 when none does.
    public int Login()
    {
        DataTable dt = Db.Query("select centerId from Counsellor where co_uname=@p0 and co_pass=@p1", co_uname, co_pass);
        return dt.Rows.Count > 0 ? Convert.ToInt32(dt.Rows[0][0]) : 0;
    }
}
