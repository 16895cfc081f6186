// Uses the back end as a web page would: adds the fuel area named on the command line with its amount, then
// prints the fuel area list and the dashboard figures.
// Usage: mono Example.exe AREA-NAME AMOUNT
using System;
using System.Linq;

static class Program
{
    static void Main(string[] args)
    {
        var main = new Main();
        main.seniormanagerfuelareainsert(new PropertiesLayer { fuelareaname = args[0], fuelamount = long.Parse(args[1]) });
        Console.WriteLine("Fuel areas:");
        foreach (var area in Dropdown.seniormanagerfuelareaname().Skip(1))
            Console.WriteLine("  " + area.Value + " " + area.Text);
        Console.WriteLine("Fuel bills paid / unpaid / partially paid: " + main.dashboardGMOfuelneed() + " / " + main.dashboardGMOinventoryneed() + " / " + main.dashboardGMOinventorytypeneed());
        Console.WriteLine("Open utility bills: " + main.dashboardGMOunpaidbillrequest());
        Console.WriteLine("Paid gas / electricity / PTCL / GST: " + main.dashboardGMOgasbill() + " / " + main.dashboardGMOelectbill() + " / " + main.dashboardGMOptclbill() + " / " + main.dashboardfuelbillpaid());
        Console.WriteLine("Open GST bills: " + main.dashboardfuelbillunpaid());
    }
}
