/*
 * Returns every room as a table with its id, name, tech, strength and center, read through the
 * shared Db query helper.
 */
using System.Data;

public class Room
{
    public int roomId;
    public string roomName;
    public string supportTech;
    public short Strength;

    public DataTable AllRooms()
    {
        return Db.Query("select roomId, roomName, RoomTech, Strenght, Center from Room");
    }
}
