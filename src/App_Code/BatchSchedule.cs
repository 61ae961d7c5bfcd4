using System.Data;

public class BatchSchedule
{
    public string startTime;
    public string endTime;
    public string roomName;
    public string batchName;

    // The batches on day (0 is Sunday) in the rooms of center cid, by start time.
    public DataTable getTodaySchedule(int cid, int day)
    {
        return Db.Query("select startTime, endTime, roomName, bacthName from BatchSchedule b join Room r on b.roomId=r.roomId"
            + " where r.Center=@p0 and b.day=@p1 order by startTime", cid, day);
    }
}
