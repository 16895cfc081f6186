/*
 * Checks the bill workflow end to end: each test enters bills through Main, finds each new bill as
 * the last entry of a Dropdown list, and then checks the row Main returns for it or raw SQL read
 * through StandIn.Read. Tests take the newest entry and compare only the tail of a list, so rows
 * added by other tests don't change the outcome.
 */
using System;
using System.Data;
using System.Linq;
using Xunit;

/// <summary>
/// xUnit runs the tests of one collection one after another, never in parallel, so this class never
/// races the other classes on the shared database.
/// </summary>
[Collection("stand-in")]
public class BillTests
{
    /// <summary>
    /// xUnit creates a new instance of the class for each test method, so each test gets its own
    /// Main.
    /// </summary>
    readonly Main main = new Main();

    /// <summary>
    /// Looks up one bill by its key, passed as Billcategory, within the category passed as
    /// billcategory; the two names differ only in case. Rows[0] throws when nothing matches, so use
    /// this only for a bill known to be in that category.
    /// </summary>
    DataRow UtilityBill(int ubid, int category)
    {
        return main.utilitybill(new PropertiesLayer { Billcategory = ubid, billcategory = category }).Rows[0];
    }

    [Fact]
    public void EnteredUtilityBillsAreOpenInTheirCategory()
    {
        main.SeniorManagerInsertBillDetail(new PropertiesLayer { Amountwithinduedate = 1200, Amountafterduedate = 1300, Duedate = new DateTime(2026, 1, 10), Billcategory = 2 });
        main.SeniorManagerInsertBillDetail(new PropertiesLayer { Amountwithinduedate = 1500, Amountafterduedate = 1650, Duedate = new DateTime(2026, 2, 10), Billcategory = 2 });
        var open = Dropdown.gmoutilitybill(new PropertiesLayer { BILLINGCATEGORY = 2 });
        Assert.Equal("Select Bill", open[0].Text);
        // Texts drops the prompt, so a list of n items gives n - 1 texts, and skipping n - 3
        // leaves the last two; with 6 items, 5 texts minus 3 leaves 2. Each text is the due date's
        // long form and the amount within due date in brackets.
        Assert.Equal(new[] { new DateTime(2026, 1, 10).ToLongDateString() + " ( 1200 )", new DateTime(2026, 2, 10).ToLongDateString() + " ( 1500 )" }, Lists.Texts(open).Skip(open.Count - 3));
        // The row holds the key, both amounts as long, the due date, the category name and the
        // status; a new bill in category 2 is expected as Electricity and Unpaid.
        Assert.Equal(new object[] { Lists.Last(open), 1500L, 1650L, new DateTime(2026, 2, 10), "Electricity", "Unpaid" }, UtilityBill(Lists.Last(open), 2).ItemArray);
        // The same key asked for under category 1 gives no row, so the category is part of the
        // lookup.
        Assert.Empty(main.utilitybill(new PropertiesLayer { Billcategory = Lists.Last(open), billcategory = 1 }).Rows);
    }

    [Fact]
    public void EnteredGstBillIsAnOpenBillOfCategoryFour()
    {
        // The GST bill is entered with no category at all, yet the checks below expect it as an
        // open bill of category 4.
        main.GMOGSTinsertformcash(new PropertiesLayer { Amountwithinduedate = 700, Amountafterduedate = 770, Duedate = new DateTime(2026, 3, 15) });
        var open = Dropdown.gmoutilitybill(new PropertiesLayer { BILLINGCATEGORY = 4 });
        Assert.Equal(new object[] { Lists.Last(open), 700L, 770L, new DateTime(2026, 3, 15), "GST", "Unpaid" }, UtilityBill(Lists.Last(open), 4).ItemArray);
    }

    [Fact]
    public void PaidUtilityBillLeavesTheOpenListAndAPartlyPaidOneStays()
    {
        Assert.Equal(new[] { "National Bank", "City Bank" }, Lists.Texts(Dropdown.seniormanagerbankname()));
        Assert.Equal(new[] { "Cash", "Cheque", "Pay Order" }, Lists.Texts(Dropdown.GMOpaymentmethod()));
        main.SeniorManagerInsertBillDetail(new PropertiesLayer { Amountwithinduedate = 900, Amountafterduedate = 950, Duedate = new DateTime(2026, 4, 1), Billcategory = 3 });
        // Each key is read right after its bill is entered, while that bill is still the last open
        // one of category 3.
        int paid = Lists.Last(Dropdown.gmoutilitybill(new PropertiesLayer { BILLINGCATEGORY = 3 }));
        main.SeniorManagerInsertBillDetail(new PropertiesLayer { Amountwithinduedate = 400, Amountafterduedate = 450, Duedate = new DateTime(2026, 4, 2), Billcategory = 3 });
        int partly = Lists.Last(Dropdown.gmoutilitybill(new PropertiesLayer { BILLINGCATEGORY = 3 }));

        // Status 1 with a cheque is expected to mark the bill Paid. The final query expects bank
        // key 2 to join to the second bank's name and the account owner to be stored in accountno.
        main.GMOutilitybillpaid(new PropertiesLayer { billstatus = 1, UBID = paid, utilitybill = paid, methodno = "CHQ-77", cheqname = "Office", cheqdatetime = new DateTime(2026, 3, 30), cheqamount = 900, paiddate = new DateTime(2026, 3, 31), bank = 2, methodtype = 2, accountowner = "A. Khan" });
        // Status 3 with 100 paid against a 400 bill is expected to give Partially Paid and to keep
        // the bill in the open list.
        main.GMOutilitybillcash(new PropertiesLayer { billstatus = 3, UBID = partly, utilitybill = partly, cheqamount = 100, paiddate = new DateTime(2026, 3, 31), methodtype = 1 });

        var open = Dropdown.gmoutilitybill(new PropertiesLayer { BILLINGCATEGORY = 3 }).Select(item => item.Value).ToList();
        Assert.DoesNotContain(paid.ToString(), open);
        Assert.Contains(partly.ToString(), open);
        Assert.Equal("Paid", UtilityBill(paid, 3)[5]);
        Assert.Equal("Partially Paid", UtilityBill(partly, 3)[5]);
        Assert.Equal("CHQ-77 City Bank A. Khan 900", StandIn.Read("SELECT p.methodno || ' ' || b.name || ' ' || p.accountno || ' ' || p.amount FROM UtilityPayment p JOIN Bank b ON b.ID = p.FK_bank WHERE p.FK_utilitybill = @0", paid));
    }

    [Fact]
    public void EnteredCompanyBillIsOpenWithItsCompanyAndItem()
    {
        var companies = Dropdown.GetSeniormanagercompanydetail();
        var items = Dropdown.GetSeniormanageritemslist();
        Assert.Equal(new[] { "Paper House", "Ink Works" }, Lists.Texts(companies));
        Assert.Equal(new[] { "Paper", "Toner" }, Lists.Texts(items));
        // Index 2 is the second real entry after the prompt, so the bill is expected to show the
        // second company and the second item.
        main.seniormanagercompanybill(new PropertiesLayer { quantity = 3, priceperitems = 250, totalamount = 750, Duedate = new DateTime(2026, 5, 5), companydetail = int.Parse(companies[2].Value), itemsdetail = int.Parse(items[2].Value) });
        var open = Dropdown.gmocompbill();
        Assert.Equal(new DateTime(2026, 5, 5).ToLongDateString() + " ( 750 )", open[open.Count - 1].Text);
        // Quantity comes back as int, while price and total come back as long.
        Assert.Equal(new object[] { Lists.Last(open), "Ink Works", "Toner", 3, 250L, 750L, new DateTime(2026, 5, 5), "Unpaid" }, main.compbill(new PropertiesLayer { Billcategory = Lists.Last(open) }).Rows[0].ItemArray);
    }

    [Fact]
    public void PaidCompanyBillLeavesTheOpenListAndAPartlyPaidOneStays()
    {
        main.seniormanagercompanybill(new PropertiesLayer { quantity = 1, priceperitems = 300, totalamount = 300, Duedate = new DateTime(2026, 6, 1), companydetail = 1, itemsdetail = 1 });
        int paid = Lists.Last(Dropdown.gmocompbill());
        main.seniormanagercompanybill(new PropertiesLayer { quantity = 2, priceperitems = 300, totalamount = 600, Duedate = new DateTime(2026, 6, 2), companydetail = 1, itemsdetail = 1 });
        int partly = Lists.Last(Dropdown.gmocompbill());

        main.GMOcompbillpaid(new PropertiesLayer { billstatus = 1, UBID = paid, utilitybill = paid, methodno = "PO-5", cheqname = "Office", cheqdatetime = new DateTime(2026, 5, 30), cheqamount = 300, paiddate = new DateTime(2026, 5, 31), bank = 1, methodtype = 3, accountowner = "A. Khan" });
        main.GMOcompbillcash(new PropertiesLayer { billstatus = 3, UBID = partly, utilitybill = partly, cheqamount = 200, paiddate = new DateTime(2026, 5, 31), methodtype = 1 });

        var open = Dropdown.gmocompbill().Select(item => item.Value).ToList();
        Assert.DoesNotContain(paid.ToString(), open);
        Assert.Contains(partly.ToString(), open);
        Assert.Equal("Partially Paid", main.compbill(new PropertiesLayer { Billcategory = partly }).Rows[0][7]);
        // Both the full payment of 300 and the partial one of 200 are stored, so their sum over
        // the two bills is 500.
        Assert.Equal(300L + 200L, StandIn.Read("SELECT SUM(amount) FROM CompanyPayment WHERE FK_companybill IN (@0, @1)", paid, partly));
    }
}
