using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using Mono.Data.Sqlite;
using Xunit;

/// <summary>
/// Starts the SQL Server stand-in once for the whole run, on a new database file with sql/schema.sql and
/// data.sql, and stops it at the end.
/// </summary>
public class StandIn : IDisposable
{
    static readonly string database = Path.Combine(Path.GetTempPath(), "backend-tests-" + Guid.NewGuid() + ".db");
    readonly Process server;

    public StandIn()
    {
        var connection = new SqlConnectionStringBuilder(ConfigurationManager.ConnectionStrings["connected"].ConnectionString);
        var start = new ProcessStartInfo("mono", "SqlServer.exe " + connection.DataSource.Split(',')[1] + " \"" + database + "\" schema.sql data.sql")
        {
            WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
            UseShellExecute = false,
            RedirectStandardOutput = true
        };
        server = Process.Start(start);
        server.StandardOutput.ReadLine();
    }

    public void Dispose()
    {
        server.Kill();
        server.WaitForExit();
        File.Delete(database);
    }

    /// <summary>
    /// Reads one value from the stand-in's database file, for what src/ has no method to read back.
    /// </summary>
    public static object Read(string sql, params object[] values)
    {
        using (var db = new SqliteConnection("Data Source=" + database))
        using (var cmd = new SqliteCommand(sql, db))
        {
            db.Open();
            for (int i = 0; i < values.Length; i++)
                cmd.Parameters.AddWithValue("@" + i, values[i]);
            return cmd.ExecuteScalar();
        }
    }
}

[CollectionDefinition("stand-in")]
public class StandInCollection : ICollectionFixture<StandIn>
{
}
