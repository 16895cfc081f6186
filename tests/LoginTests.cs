/*
 * Checks that the right password gives one row whose third column is GMO, a wrong one gives no
 * rows, and a missing password gives SqlException 201.
 */
using System.Data.SqlClient;
using Xunit;

[Collection("stand-in")]
public class LoginTests
{
    [Fact]
    public void LogsInOnlyWithTheRightPassword()
    {
        var main = new Main();
        var user = main.gmologinform(new PropertiesLayer { username = "gmo", password = "secret" });
        Assert.Equal("GMO", ((System.Data.DataRow)Assert.Single(user.Rows))[2]);
        Assert.Empty(main.gmologinform(new PropertiesLayer { username = "gmo", password = "other" }).Rows);
        var error = Assert.Throws<SqlException>(() => main.gmologinform(new PropertiesLayer { username = "gmo" }));
        Assert.Equal(201, error.Number);
    }
}
