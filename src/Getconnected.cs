using System.Data.SqlClient;
using System.Configuration;
using System.Web;

/// <summary>
/// Hands out one SqlConnection for each thread, shared by every caller on that thread, opened on first use
/// and again whenever it is found closed, and never closed here.
/// </summary>
public class Getconnected
{
    [System.ThreadStatic]
    private static SqlConnection conn;
    public static SqlConnection getconnecting()
    {
        // A closed connection (closed by a caller, or after the server dropped it) is replaced.
        if (conn == null || conn.State != System.Data.ConnectionState.Open)
        {
            conn = new SqlConnection();
            conn.ConnectionString = ConfigurationManager.ConnectionStrings["connected"].ConnectionString;
            conn.Open();
        }
        return conn;
    }
}
