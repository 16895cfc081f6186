/*
 * Checks that Main, Dropdown and Getconnected keep working when used from two threads at once and
 * after their connections are closed. Each test writes leave rows with a distinct comment and
 * counts them through StandIn.Read.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

[Collection("stand-in")]
public class ConnectionTests
{
    [Fact]
    public void TwoRequestsAtOnceKeepTheirOwnCommandsAndConnections()
    {
        // This is read once before the threads start; neither thread pays bills, so every read
        // inside the loop must still equal it.
        string partlyPaid = new Main().dashboardGMOinventorytypeneed();
        Task.WaitAll(Enumerable.Range(1, 2).Select(employee => Task.Factory.StartNew(() =>
        {
            var main = new Main();
            for (int day = 1; day <= 30; day++)
            {
                main.GMOleave(new PropertiesLayer { EmployeeID = employee, leavedate = new DateTime(2025, 1, day), leavecomment = "Request " + employee });
                Assert.Equal(new[] { "Clerk", "Driver" }, Lists.Texts(Dropdown.GetSeniorManagerDesignationname()));
                Assert.Equal(partlyPaid, main.dashboardGMOinventorytypeneed());
            }
        }, TaskCreationOptions.LongRunning)).ToArray());
        // Exactly 30 rows per thread show that no insert was lost or ran with the other thread's
        // values.
        Assert.Equal(30L, StandIn.Read("SELECT COUNT(*) FROM EmployeeLeave WHERE FK_EmpID = 1 AND Comment = 'Request 1'"));
        Assert.Equal(30L, StandIn.Read("SELECT COUNT(*) FROM EmployeeLeave WHERE FK_EmpID = 2 AND Comment = 'Request 2'"));
    }

    [Fact]
    public void AClosedConnectionIsOpenedAgain()
    {
        // All three connections are closed first, so the calls that follow only succeed if each
        // one opens again.
        Getconnected.getconnecting().Close();
        Dropdown.getconnecting().Close();
        Main.getconnecting().Close();
        var main = new Main();
        main.GMOleave(new PropertiesLayer { EmployeeID = 2, leavedate = new DateTime(2025, 2, 1), leavecomment = "After close" });
        Assert.Equal(new[] { "Clerk", "Driver" }, Lists.Texts(Dropdown.GetSeniorManagerDesignationname()));
        long.Parse(main.dashboardGMOinventorytypeneed());
        Assert.Equal(1L, StandIn.Read("SELECT COUNT(*) FROM EmployeeLeave WHERE Comment = 'After close'"));
    }
}
