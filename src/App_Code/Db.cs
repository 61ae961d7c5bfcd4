using System.Configuration;
using System.Data;
using Mono.Data.Sqlite;

// The connection code that the data classes share: runs sql with args as @p0, @p1, ...
public static class Db
{
    public static DataTable Query(string sql, params object[] args)
    {
        using (SqliteConnection con = new SqliteConnection(ConfigurationManager.ConnectionStrings["db"].ConnectionString))
        {
            SqliteCommand cmd = new SqliteCommand(sql, con);
            for (int i = 0; i < args.Length; i++)
                cmd.Parameters.AddWithValue("@p" + i, args[i]);
            DataTable dt = new DataTable();
            new SqliteDataAdapter(cmd).Fill(dt);
            return dt;
        }
    }
}
