/*
 * Checks the staff and payment workflows: employees, salary type, attendance, leave, fuel bills,
 * finance requests and salary payments are entered through Main. The results are read back through
 * Dropdown lists, Main's form queries or StandIn.Read. Each test finds its new rows among the last
 * entries of a list, so rows added by other tests don't change the outcome.
 */
using System;
using System.Linq;
using Xunit;

[Collection("stand-in")]
public class StaffTests
{
    readonly Main main = new Main();

    [Fact]
    public void RegisteredEmployeeIsListed()
    {
        Assert.Equal(new[] { "Clerk", "Driver" }, Lists.Texts(Dropdown.GetSeniorManagerDesignationname()));
        Assert.Equal(new[] { "Head Office", "City Branch" }, Lists.Texts(Dropdown.GetSeniormanagerbranchname()));
        Assert.Equal(new[] { "Cash Account", "Bank Account" }, Lists.Texts(Dropdown.seniormanagersalarytypename()));
        // designation, branch and salarytype are keys; the final check expects designation 2 to
        // join to the second designation name.
        main.Seniormanageremployee(new PropertiesLayer { Empname = "Omar Farooq", Empfathername = "Farooq", cnic = "35202-3", Empaddress = "Lahore", primaryphone = "0300", secondaryphone = "0301", additionalphone = "0302", hiringdate = new DateTime(2026, 1, 1), salary = 38000, designation = 2, branch = 1, salarytype = 2 });
        var employees = Dropdown.Getseniormanageremployeename();
        // The new employee is expected third, right after the two employees listed before it.
        Assert.Equal(new[] { "Ali Raza", "Sara Khan", "Omar Farooq" }, Lists.Texts(employees).Take(3));
        Assert.Equal("Farooq 38000 Driver", StandIn.Read("SELECT e.fathername || ' ' || e.salary || ' ' || d.name FROM Employee e JOIN Designation d ON d.ID = e.FK_Designation WHERE e.EID = @0", Lists.Last(employees)));
    }

    [Fact]
    public void ChangedSalaryTypeIsTheEmployeesOwn()
    {
        main.seniormanagersalarytype(new PropertiesLayer { EID = 1, salarytype = 2 });
        // Only employee 1 is changed; the expected result also assumes employee 2 already has
        // salary type 2.
        Assert.Equal("2 2", StandIn.Read("SELECT GROUP_CONCAT(FK_SalaryType, ' ') FROM Employee WHERE EID IN (1, 2)"));
    }

    [Fact]
    public void AttendanceAndLeaveAreRecorded()
    {
        main.seniormanagerattendance(new PropertiesLayer { EID = 2, entrytime = new DateTime(2026, 3, 2, 9, 0, 0), leavingtime = new DateTime(2026, 3, 2, 17, 30, 0), daydate = new DateTime(2026, 3, 2) });
        // Dates are stored as text in yyyy-MM-dd HH:mm:ss.fff form, so each query compares against
        // that exact string.
        Assert.Equal("2026-03-02 09:00:00.000 2026-03-02 17:30:00.000", StandIn.Read("SELECT entrytime || ' ' || leavingtime FROM Attendance WHERE FK_Emp = 2 AND daydate = '2026-03-02 00:00:00.000'"));
        main.GMOleave(new PropertiesLayer { EmployeeID = 1, leavedate = new DateTime(2026, 3, 5), leavecomment = "Family visit" });
        Assert.Equal("Family visit", StandIn.Read("SELECT Comment FROM EmployeeLeave WHERE FK_EmpID = 1 AND daydate = '2026-03-05 00:00:00.000'"));
    }

    [Fact]
    public void FuelBillTakesItsAmountFromItsAreaAndLeavesTheOpenListOncePaid()
    {
        main.seniormanagerfuelareainsert(new PropertiesLayer { fuelareaname = "Ring Road", fuelamount = 2500 });
        main.seniormanagerfuelareainsert(new PropertiesLayer { fuelareaname = "Canal Bank", fuelamount = 1800 });
        var areas = Dropdown.seniormanagerfuelareaname();
        // Texts drops the prompt, so skipping Count - 3 leaves the last two texts, which are the
        // two new areas; areas[Count - 2] is then the first of them.
        Assert.Equal(new[] { "Ring Road", "Canal Bank" }, Lists.Texts(areas).Skip(areas.Count - 3));
        int ringRoad = int.Parse(areas[areas.Count - 2].Value);
        // The bill is entered with only an area and an employee; its amount is expected to come
        // from the area, 2500 here.
        main.seniormanagerfuelbillinsert(new PropertiesLayer { duedate = new DateTime(2026, 7, 1), Fuelarea = ringRoad, EmployeeID = 2 });
        main.seniormanagerfuelbillinsert(new PropertiesLayer { duedate = new DateTime(2026, 7, 2), Fuelarea = Lists.Last(areas), EmployeeID = 2 });

        var open = Dropdown.GetGMOemployeefuelname();
        int first = int.Parse(open[open.Count - 2].Value);
        Assert.Equal(new[] { "Sara Khan " + new DateTime(2026, 7, 1).ToLongDateString() + " ( 2500  Rs )", "Sara Khan " + new DateTime(2026, 7, 2).ToLongDateString() + " ( 1800  Rs )" }, Lists.Texts(open).Skip(open.Count - 3));
        Assert.Equal(new object[] { first, "Sara Khan", "Ring Road", new DateTime(2026, 7, 1), 2500L, "Unpaid" }, main.gmofulbillform(new PropertiesLayer { FBID = first }).Rows[0].ItemArray);

        // EmployeeID carries the fuel bill key here, not an employee. Status 1 with the full 2500
        // is expected to take the bill off the open list.
        main.GMOfuelbillcash(new PropertiesLayer { EmployeeID = first, statuspaid = 1, amount = 2500, paiddate = new DateTime(2026, 6, 30) });
        Assert.DoesNotContain(first.ToString(), Dropdown.GetGMOemployeefuelname().Select(item => item.Value));
        // Column 1 is the area and column 4 the status of each fuel bill of employee 2.
        var bills = main.fuelbill(new PropertiesLayer { EmployeeID = 2 }).Rows.Cast<System.Data.DataRow>().Select(row => row[1] + " " + row[4]).ToArray();
        Assert.Equal(new[] { "Ring Road Paid", "Canal Bank Unpaid" }, bills.Skip(bills.Length - 2));
    }

    [Fact]
    public void FinanceRequestStaysListedUntilItsPaymentsReachItsAmount()
    {
        main.GMOfinanceInsertDetail(new PropertiesLayer { financename = "Stationery", financeduedate = new DateTime(2026, 8, 1), financetextarea = "Paper and toner", financeamount = 5000 });
        main.GMOfinanceInsertDetail(new PropertiesLayer { financename = "Repairs", financeduedate = new DateTime(2026, 8, 2), financetextarea = "Roof", financeamount = 9000 });
        var requests = Dropdown.GetGMOfinance();
        Assert.Equal(new[] { "Stationery   PKR 5000", "Repairs   PKR 9000" }, Lists.Texts(requests).Skip(requests.Count - 3));
        int stationery = int.Parse(requests[requests.Count - 2].Value);

        // EmployeeID carries the request key here. Paying 3000 of 5000 keeps the request listed,
        // and the form's last column is expected to show the 3000 paid so far.
        main.GMOfinancebillcash(new PropertiesLayer { payoderdate = new DateTime(2026, 7, 20), payodername = "Office", financeamount = 3000, financepaiddate = new DateTime(2026, 7, 21), bank = 1, accountowner = "A. Khan", EmployeeID = stationery, methodtype = 2, cheqno = "CHQ-9" });
        Assert.Contains(stationery.ToString(), Dropdown.GetGMOfinance().Select(item => item.Value));
        Assert.Equal(new object[] { stationery, "Stationery", new DateTime(2026, 8, 1), "Paper and toner", 5000L, 3000L }, main.gmofinanceform(new PropertiesLayer { EmployeeID = stationery }).Rows[0].ItemArray);

        // The second payment of 2000 brings the total to 5000, the full amount, which is expected
        // to take the request off the list.
        main.GMOfinancebillcash2(new PropertiesLayer { financeamount = 2000, financepaiddate = new DateTime(2026, 7, 22), EmployeeID = stationery, methodtype = 1, cheqno = "" });
        Assert.DoesNotContain(stationery.ToString(), Dropdown.GetGMOfinance().Select(item => item.Value));
    }

    [Fact]
    public void SalaryFormShowsWhatIsAlreadyPaidForTheMonth()
    {
        Assert.Equal(new[] { "Ali Raza", "Sara Khan" }, Lists.Texts(Dropdown.GetGMOsalaryemployeefuelname()).Take(2));
        Assert.Equal(new[] { "Cash Account", "Bank Account" }, Lists.Texts(Dropdown.GetGMOsalarytype()));
        var month = new PropertiesLayer { strmonth = "2026-03", intempid = 1 };
        // The columns are employee key, name, salary and the amount paid for the month, which is
        // expected to be 0 before any payment.
        Assert.Equal(new object[] { 1, "Ali Raza", 40000L, 0L }, main.empsalpaidform(month).Rows[0].ItemArray);

        main.GMOsalarypaidinsertform(new PropertiesLayer { monthyear = "2026-03", paidamount = 15000, paiddate = new DateTime(2026, 3, 31), EmployeeID = 1, methodtype = 2, accountowner = "Ali Raza", cheqno = "CHQ-12", cheqname = "Ali Raza", cheqdatetime = new DateTime(2026, 3, 30), bank = 2 });
        main.GMOsalarypaidinsertformcash(new PropertiesLayer { monthyear = "2026-03", paidamount = 5000, paiddate = new DateTime(2026, 3, 31), EmployeeID = 1, methodtype = 1 });
        // 15000 by cheque plus 5000 in cash gives 20000 for the month, while another month stays
        // at 0, so payments are summed per month string.
        Assert.Equal(20000L, main.empsalpaidform(month).Rows[0][3]);
        Assert.Equal(0L, main.empsalpaidform(new PropertiesLayer { strmonth = "2026-04", intempid = 1 }).Rows[0][3]);
    }
}
