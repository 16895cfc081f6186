/*
 * Holds values in public read/write auto-implemented properties with no logic, validation or links
 * between them. A single instance carries fields that span employee, bill, payment, finance, fuel
 * and leave values. Any field left unset keeps its type default: null for strings, 0 for numbers
 * and DateTime.MinValue for dates.
 */
using System;
using System.Web;

/// <summary>
/// Callers can set any subset of properties, so reading a property that was never assigned returns
/// its default rather than failing.
/// </summary>
public class PropertiesLayer
{
   
    public string username
    {
        get;
        set;
    }
    public string password
    {
        get;
        set;
    }
    /// <summary>
    /// Money values are held as long, so they hold whole numbers only and any fractional part
    /// cannot be stored.
    /// </summary>
    public long Amountwithinduedate
    {
        get;
        set;
    }
    public long Amountafterduedate
    {
        get;
        set;
    }

    /// <summary>
    /// C# is case-sensitive, so Duedate and duedate further down are two separate properties that
    /// can hold different dates.
    /// </summary>
    public DateTime Duedate
    {
        get;
        set;
    }
    /// <summary>
    /// Billcategory, billcategory and BILLINGCATEGORY are three distinct int properties, so setting
    /// one leaves the others unchanged.
    /// </summary>
    public int Billcategory
    {
        get;
        set;
    }
    
   public string Empname
    {
        get;
        set;
    }
    public string Empaddress
    {
        get;
        set;
    }
    public string Empfathername
    {
        get;
        set;
    }
    public string primaryphone
    {
        get;
        set;
    }
    public string secondaryphone
    {
        get;
        set;
    }
    public string additionalphone
    {
        get;
        set;
    }
    /// <summary>
    /// An unassigned hiringdate reads as DateTime.MinValue, which a caller would need to tell apart
    /// from a real date.
    /// </summary>
    public DateTime hiringdate
    {
        get;
        set;
    }
    public int designation
    {
        get;
        set;
    }
    public int branch
    {
        get;
        set;
    }
    public long salary
    {
        get;
        set;
    }
    public string cnic
    {
        get;
        set;
    }
    public int quantity
    {
        get;
        set;
    }
    public long priceperitems
    {
        get;
        set;
    }
    /// <summary>
    /// totalamount is stored independently and is not computed from quantity times priceperitems;
    /// for example, quantity 3 and priceperitems 50 leave it at 0 until it is set.
    /// </summary>
    public long totalamount
    {
        get;
        set;
    }
    public int companydetail
    {
        get;
        set;
    }
    public int itemsdetail
    {
        get;
        set;
    }
    public long amount
    {
        get;
        set;
    }
    public DateTime duedate
    {
        get;
        set;
    }
    public int Fuelarea
    {
        get;
        set;
    }
    public int EmployeeID
    {
        get;
        set;
    }
    public string fuelareaname
    {
        get;
        set;
    }
    public long fuelamount
    {
        get;
        set;
    }
    public int salarytype
    {
        get;
        set;
    }
    public int EID
    {
        get;
        set;
    }
    /// <summary>
    /// entrytime and leavingtime are independent, so nothing here orders them or derives a
    /// duration.
    /// </summary>
    public DateTime entrytime 
    {
        get;
        set;
    }
    public DateTime leavingtime
    {
        get;
        set;
    }
    public DateTime daydate
    {
        get;
        set;
    }
    public int billcategory
    {
        get;
        set;
    }
    public int BILLINGCATEGORY
    {
        get;
        set;
    }
    public int UBID
    {
        get;
        set;
    }
    public int billstatus
    {
        get;
        set;
    }
    public string methodno
    {
        get;
        set;
    }
    public string cheqname
    {
        get;
        set;
    }
    public DateTime cheqdatetime
    {
        get;
        set;
    }

    public long cheqamount
    {
        get;
        set;
    }
    public DateTime paiddate
    {
        get;
        set;
    }
    public int bank
    {
        get;
        set;
    }
    public int methodtype
    {
        get;
        set;
    }
    public int utilitybill
    {
        get;
        set;
    }
    public string accountowner
    {
        get;
        set;
    }
    public int statuspaid
    {
        get;
        set;
    }
    public string paymentpaidto
    {
        get;
        set;
    }
    
    public DateTime financeduedate
    {
        get;
        set;
    }
    public DateTime  payoderdate
    {
        get;
        set;
    }
    public string payodername
    {
        get;
        set;
    }
    public long financeamount
    {
        get;
        set;
    }
    public DateTime financepaiddate
    {
        get;
        set;
    }
    /// <summary>
    /// monthyear and strmonth are free strings with no format imposed here.
    /// </summary>
    public string monthyear
    {
        get;
        set;
    }
    public long paidamount
    {
        get;
        set;
    }
    public string cheqno
    {
        get;
        set;
    }
    public string strmonth
    {
        get;
        set;
    }
    public int intempid
    {
        get;
        set;
    }
    public string financename
    {
        get;
        set;
    }
    public string financetextarea
    {
        get;
        set;
    }
    public long fuelremainingamount
    {
        get;
        set;
    }
    public int FBID
    {
        get;
        set;
    }
    public string leavecomment
    {
        get;
        set;
    }
    public DateTime leavedate
    {
        get;
        set;
    }
    /// <summary>
    /// The empty constructor leaves every property at its type default.
    /// </summary>
    public PropertiesLayer()
	{
	}
}
