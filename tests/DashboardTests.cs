/*
 * Checks the dashboard figures by reading them before and after entering and paying bills and
 * comparing the differences, so rows already in the database don't matter. Figures reads nine
 * figures in a fixed order, and Delta subtracts them position by position.
 */
using System;
using System.Linq;
using Xunit;

[Collection("stand-in")]
public class DashboardTests
{
    readonly Main main = new Main();

    static long[] Figures()
    {
        // A new Main each time: a dashboard method keeps its last value when its procedure returns no row.
        var dashboard = new Main();
        // This order fixes the position of each figure in the expected arrays below.
        return Array.ConvertAll(new[]
        {
            dashboard.dashboardGMOfuelneed(), dashboard.dashboardGMOinventoryneed(), dashboard.dashboardGMOinventorytypeneed(),
            dashboard.dashboardGMOunpaidbillrequest(), dashboard.dashboardGMOgasbill(), dashboard.dashboardGMOelectbill(),
            dashboard.dashboardGMOptclbill(), dashboard.dashboardfuelbillpaid(), dashboard.dashboardfuelbillunpaid()
        }, long.Parse);
    }

    [Fact]
    public void FiguresFollowTheBillsAndTheirPayments()
    {
        long[] before = Figures();
        var due = new DateTime(2027, 1, 5);
        // Categories 1 to 3 get amounts 601, 602 and 603 and due dates one, two and three days
        // after the base date, so each unpaid figure can be traced to its category.
        for (int category = 1; category <= 3; category++)
            main.SeniorManagerInsertBillDetail(new PropertiesLayer { Amountwithinduedate = 600 + category, Amountafterduedate = 700, Duedate = due.AddDays(category), Billcategory = category });
        main.GMOGSTinsertformcash(new PropertiesLayer { Amountwithinduedate = 640, Amountafterduedate = 700, Duedate = new DateTime(2027, 1, 9, 10, 0, 0) });
        main.seniormanagerfuelareainsert(new PropertiesLayer { fuelareaname = "Mall Road", fuelamount = 1000 });
        int area = Lists.Last(Dropdown.seniormanagerfuelareaname());
        for (int bill = 0; bill < 3; bill++)
            main.seniormanagerfuelbillinsert(new PropertiesLayer { duedate = due, Fuelarea = area, EmployeeID = 1 });

        var open = new Main();
        Assert.Equal("601", open.dashboardGMOgasbillunpaid());
        Assert.Equal("602", open.dashboardGMOelectbillunpaid());
        Assert.Equal("603", open.dashboardGMOptclbillunpaid());
        Assert.Equal(due.AddDays(1).ToShortDateString(), open.dashboardgasduedateunpaid());
        Assert.Equal(due.AddDays(2).ToShortDateString(), open.dashboardelectduedateunpaid());
        Assert.Equal(due.AddDays(3).ToShortDateString(), open.dashboardptclduedateunpaid());
        // The GST due date is compared in full ToString form, time included; the other due dates
        // are compared as short dates.
        Assert.Equal(new DateTime(2027, 1, 9, 10, 0, 0).ToString(), open.dashboardfuelduedateunpaid());
        // Three new fuel bills add 3 at the second position, three utility bills plus the GST bill
        // add 4 at the fourth, and the GST amount 640 is added at the ninth.
        Assert.Equal(new long[] { 0, 3, 0, 4, 0, 0, 0, 0, 640 }, Delta(before, Figures()));

        for (int category = 1; category <= 4; category++)
        {
            int ubid = Lists.Last(Dropdown.gmoutilitybill(new PropertiesLayer { BILLINGCATEGORY = category }));
            // Category 2 is paid with status 3, which leaves it open; the others are paid with
            // status 1. Each amount is 100 times the category.
            main.GMOutilitybillcash(new PropertiesLayer { billstatus = category == 2 ? 3 : 1, UBID = ubid, utilitybill = ubid, cheqamount = 100 * category, paiddate = due, methodtype = 1 });
        }
        var fuel = Dropdown.GetGMOemployeefuelname();
        main.GMOfuelbillcash(new PropertiesLayer { EmployeeID = int.Parse(fuel[fuel.Count - 1].Value), statuspaid = 1, amount = 1000, paiddate = due });
        main.GMOfuelbillcash(new PropertiesLayer { EmployeeID = int.Parse(fuel[fuel.Count - 2].Value), statuspaid = 3, amount = 400, paiddate = due });
        // Of the three fuel bills, one is paid, one partly paid and one still unpaid, so each of
        // the first three positions is up by 1. The partly paid electricity bill keeps the fourth
        // position at 1, positions five to eight show 100, 200, 300 and 400 paid, and the paid GST
        // bill takes the ninth back to 0.
        Assert.Equal(new long[] { 1, 1, 1, 1, 100, 200, 300, 400, 0 }, Delta(before, Figures()));
    }

    static long[] Delta(long[] before, long[] after)
    {
        return after.Zip(before, (figure, was) => figure - was).ToArray();
    }
}
