using System.Data.SqlClient;
using System.Configuration;
using System.Web;

/// <summary>
/// Hands out one SqlConnection shared by every caller in the process, opened on first use and never
/// closed here.
/// </summary>
public class Getconnected
{
    private static SqlConnection conn;
    public static SqlConnection getconnecting()
    {
        // Once set, the connection is never replaced, so a dropped or closed connection is
        // returned as is on later calls.
        if (conn == null)
        {
            conn = new SqlConnection();
            conn.ConnectionString = ConfigurationManager.ConnectionStrings["connected"].ConnectionString;
            conn.Open();
        }
        return conn;
    }
}
