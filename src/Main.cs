/*
 * Runs the application's stored procedures against SQL Server and hands results back as void
 * writes, DataTables or single strings. Each write method copies fields of a PropertiesLayer
 * object into parameters of a stored-procedure SqlCommand and runs ExecuteNonQuery. Each fetch
 * method fills a new DataTable through a SqlDataAdapter. Each dashboard method runs a
 * parameterless procedure and returns one cell of its last row as a string. Inserts and table
 * fetches borrow the thread's connection from Getconnected.getconnecting, while the dashboard
 * readers borrow this class's getconnecting, and neither path closes its connection, so later
 * calls on the same thread reuse it.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Data.SqlClient;

/// <summary>
/// Has no constructor logic, so methods can be called in any order on a fresh instance; only the
/// dashboard methods use per-instance state, the string caches below.
/// </summary>
public class Main
{
    /// <summary>
    /// These fields are static, so every instance shares the same command, reader, adapter and
    /// connection slots; cmd, sdr and conn are kept for each thread apart, and the using blocks
    /// reassign cmd and sdr on each call.
    /// </summary>
    [ThreadStatic]
    static SqlCommand cmd;
    /// <summary>
    /// Set only by the dashboard readers; after each call it still references that reader, which
    /// has been closed by its using block.
    /// </summary>
    [ThreadStatic]
    static SqlDataReader sdr;
    /// <summary>
    /// Not thread-static, but each fetch method declares a local adapter also named sda, which
    /// hides this field inside those methods.
    /// </summary>
    static SqlDataAdapter sda;
    /// <summary>
    /// Holds the connection opened by this class's getconnecting, kept apart from Getconnected's
    /// thread-static field of the same name.
    /// </summary>
    [ThreadStatic]
    static SqlConnection conn;
    /// <summary>
    /// Each fetch method declares a local dt, so every call returns its own new table rather than
    /// this shared one.
    /// </summary>
    static DataTable dt;
    /// <summary>
    /// Each string field caches the last value read by one dashboard method; it starts null and
    /// keeps its old value when the query returns no rows, so a fresh instance whose procedure
    /// returns nothing yields null, and a second empty read repeats the first result.
    /// </summary>
    string fuelpaidcount;
    string fuelunpaidcount;
    string fuelpartiallypaidcount;
    string unpaidbillrequest;
    string gasbillpaid;
    string gasbillunpaid;
    string ptclbillunpaid;
    string electbillunpaid;
    string ptclbillpaid;
    string electbillpaid;
    string gstbillpaid;
    string gstbillunpaid;
    /// <summary>
    /// Three of these due-date fields hold dates formatted with the current culture's short
    /// pattern; gstduedate holds the column's raw text instead.
    /// </summary>
    string gasduedate;
    string electduedate;
    string ptclduedate;
    string gstduedate;
    /// <summary>
    /// Same lazy rule as Getconnected.getconnecting, opened again when found closed, but cached in
    /// this class's own field, so a thread can hold two open connections.
    /// </summary>
    public static SqlConnection getconnecting()
    {
        // Any state other than Open, such as Closed or Broken, leads to a brand-new connection
        // object rather than reopening the old one.
        if (conn == null || conn.State != ConnectionState.Open)
        {
            conn = new SqlConnection();
            // Reads the same configuration entry as Getconnected; if no entry is named connected,
            // the indexer returns null and this line throws NullReferenceException.
            conn.ConnectionString = ConfigurationManager.ConnectionStrings["connected"].ConnectionString;
            // conn is assigned before Open, so if Open throws the field keeps an unopened
            // connection and the next call sees it is not Open and replaces it.
            conn.Open();
        }
        return conn;
    }
    public void SeniorManagerInsertBillDetail(PropertiesLayer P)
    {
        // The using block disposes the command when the method leaves, even on exception, while
        // the connection it borrowed stays open for the thread.
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_SeniorManagerBillinsert";
            // Write methods take their connection from Getconnected rather than this class's
            // getconnecting, so they share it with any other code on the thread that calls
            // Getconnected.
            cmd.Connection = Getconnected.getconnecting();
            cmd.Parameters.AddWithValue("@amountwithinduedate", P.Amountwithinduedate);
            cmd.Parameters.AddWithValue("@amountafterduedate", P.Amountafterduedate);
            cmd.Parameters.AddWithValue("@dudate", P.Duedate);
            cmd.Parameters.AddWithValue("@FK_BillCategory", P.Billcategory);
            // The affected-row count is discarded, so a procedure that changes no rows looks the
            // same to the caller as one that does; database errors surface as SqlException.
            cmd.ExecuteNonQuery();
        }
    }
    /// <summary>
    /// Records one leave day with a comment for the employee in P.EmployeeID.
    /// </summary>
    public void GMOleave(PropertiesLayer P)
    {
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_GMOleaveInsert";
            cmd.Connection = Getconnected.getconnecting();
            cmd.Parameters.AddWithValue("@daydate", P.leavedate);
            cmd.Parameters.AddWithValue("@Comment", P.leavecomment);
            cmd.Parameters.AddWithValue("@FK_EmpID", P.EmployeeID);
            cmd.ExecuteNonQuery();
        }
    }
    /// <summary>
    /// Adds a finance entry; the comment text is taken from P.financetextarea.
    /// </summary>
    public void GMOfinanceInsertDetail(PropertiesLayer P)
    {
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_financialinsertform";
            cmd.Connection = Getconnected.getconnecting();
            cmd.Parameters.AddWithValue("@name", P.financename);
            cmd.Parameters.AddWithValue("@duedate", P.financeduedate);
            cmd.Parameters.AddWithValue("@comments", P.financetextarea);
            cmd.Parameters.AddWithValue("@amount", P.financeamount);
            cmd.ExecuteNonQuery();
        }
    }
    /// <summary>
    /// Cheque or pay-order salary payment: besides the five fields the cash variant sends, it
    /// passes account name, cheque number, payee name, cheque date and bank.
    /// </summary>
    public void GMOsalarypaidinsertform( PropertiesLayer P)
    {
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_GMOsalarypaidinfo";
            cmd.Connection = Getconnected.getconnecting();
            cmd.Parameters.AddWithValue("@monthyear", P.monthyear);
            cmd.Parameters.AddWithValue("@paidamount", P.paidamount);
            cmd.Parameters.AddWithValue("@paiddate", P.paiddate);
            cmd.Parameters.AddWithValue("@FK_empid", P.EmployeeID);
            cmd.Parameters.AddWithValue("@FK_method", P.methodtype);
            cmd.Parameters.AddWithValue("@accountname", P.accountowner);
            cmd.Parameters.AddWithValue("@cheqpayono", P.cheqno);
            cmd.Parameters.AddWithValue("@cheqpayoname", P.cheqname);
            cmd.Parameters.AddWithValue("@cheqpaydate", P.cheqdatetime);
            cmd.Parameters.AddWithValue("@FK_bank", P.bank);
            cmd.ExecuteNonQuery();
        }
    }
    /// <summary>
    /// Cash counterpart of GMOsalarypaidinsertform; only month, amount, paid date, employee and
    /// method are sent, so any cheque or bank values set on P are not passed.
    /// </summary>
    public void GMOsalarypaidinsertformcash(PropertiesLayer P)
    {
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_GMOsalarypaidinfocash";
            cmd.Connection = Getconnected.getconnecting();
            cmd.Parameters.AddWithValue("@monthyear", P.monthyear);
            cmd.Parameters.AddWithValue("@paidamount", P.paidamount);
            cmd.Parameters.AddWithValue("@paiddate", P.paiddate);
            cmd.Parameters.AddWithValue("@FK_empid", P.EmployeeID);
            cmd.Parameters.AddWithValue("@FK_method", P.methodtype);
            cmd.ExecuteNonQuery();
        }
    }
    /// <summary>
    /// Despite the method name, this inserts a GST bill with the same three fields as
    /// SeniorManagerInsertBillDetail but no bill category.
    /// </summary>
    public void GMOGSTinsertformcash(PropertiesLayer P)
    {
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_GMOGSTbillinsert";
            cmd.Connection = Getconnected.getconnecting();
            cmd.Parameters.AddWithValue("@amountwithinduedate", P.Amountwithinduedate);
            cmd.Parameters.AddWithValue("@amountafterduedate", P.Amountafterduedate);
            cmd.Parameters.AddWithValue("@dudate", P.Duedate);
            cmd.ExecuteNonQuery();
        }
    }
    /// <summary>
    /// Inserts an employee record with three phone numbers, hiring date and salary, plus
    /// designation, branch and salary-type keys from P.
    /// </summary>
    public void Seniormanageremployee(PropertiesLayer P)
    {
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_SeniorManagerEmployeeinsert";
            cmd.Connection = Getconnected.getconnecting();
            cmd.Parameters.AddWithValue("@name", P.Empname);
            cmd.Parameters.AddWithValue("@fathername", P.Empfathername);
            cmd.Parameters.AddWithValue("@cnic", P.cnic);
            cmd.Parameters.AddWithValue("@address", P.Empaddress);
            cmd.Parameters.AddWithValue("@primaryphone", P.primaryphone);
            cmd.Parameters.AddWithValue("@secondaryphone", P.secondaryphone);
            cmd.Parameters.AddWithValue("@additionalphone", P.additionalphone);
            cmd.Parameters.AddWithValue("@HiringDate", P.hiringdate);
            cmd.Parameters.AddWithValue("@salary", P.salary);
            cmd.Parameters.AddWithValue("@FK_Designation", P.designation);
            cmd.Parameters.AddWithValue("@FK_Branch", P.branch);
            cmd.Parameters.AddWithValue("@fksalarytype", P.salarytype);
            cmd.ExecuteNonQuery();
        }

    }
    /// <summary>
    /// Quantity, unit price and total are sent as three separate values and nothing here derives
    /// one from the others, so 3 items at 50 with a total of 200 reach the procedure exactly as
    /// given.
    /// </summary>
    public void seniormanagercompanybill(PropertiesLayer P)
    {
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_SeniorManagercompanybillinsert";
            cmd.Connection = Getconnected.getconnecting();
            cmd.Parameters.AddWithValue("@quantity", P.quantity);
            cmd.Parameters.AddWithValue("@priceperamount", P.priceperitems);
            cmd.Parameters.AddWithValue("@totalamount", P.totalamount);
            cmd.Parameters.AddWithValue("@duedate", P.Duedate);
            cmd.Parameters.AddWithValue("@FK_Companydetail", P.companydetail);
            cmd.Parameters.AddWithValue("@FK_Items", P.itemsdetail);
            cmd.ExecuteNonQuery();
        }

    }
    /// <summary>
    /// Creates a fuel bill for an employee and fuel area.
    /// </summary>
    public void seniormanagerfuelbillinsert(PropertiesLayer P)
    {
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_seniormanagerfuelbillinsert";
            cmd.Connection = Getconnected.getconnecting();
            // Reads P.duedate in lower case, a different member from the P.Duedate used by the
            // other bill inserts.
            cmd.Parameters.AddWithValue("@duedate", P.duedate);
            cmd.Parameters.AddWithValue("@FK_Fuelareatype", P.Fuelarea);
            cmd.Parameters.AddWithValue("@FK_Emp", P.EmployeeID);
            cmd.ExecuteNonQuery();
        }
    }
    /// <summary>
    /// Adds a fuel area with its amount.
    /// </summary>
    public void seniormanagerfuelareainsert(PropertiesLayer P)
    {
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_seniormanagerfuelareainsert";
            cmd.Connection = Getconnected.getconnecting();
            cmd.Parameters.AddWithValue("@name", P.fuelareaname);
            cmd.Parameters.AddWithValue("@amount", P.fuelamount);
            cmd.ExecuteNonQuery();
        }
    }
    /// <summary>
    /// Updates the salary type of the employee identified by P.EID, not P.EmployeeID.
    /// </summary>
    public void seniormanagersalarytype(PropertiesLayer P)
    {
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_seniormanagerupdatesalrytype";
            cmd.Connection = Getconnected.getconnecting();
            cmd.Parameters.AddWithValue("@FK_SalaryType", P.salarytype);
            cmd.Parameters.AddWithValue("@EID", P.EID);
            cmd.ExecuteNonQuery();
        }
    }
    /// <summary>
    /// Stores one attendance record with entry time, leaving time and day for P.EID.
    /// </summary>
    public void seniormanagerattendance(PropertiesLayer P)
    {
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_seniormanagerattendance";
            cmd.Connection = Getconnected.getconnecting();
            cmd.Parameters.AddWithValue("@entrytime", P.entrytime);
            cmd.Parameters.AddWithValue("@leavingtime", P.leavingtime);
            cmd.Parameters.AddWithValue("@daydate", P.daydate);
            cmd.Parameters.AddWithValue("@FK_Emp", P.EID);
            cmd.ExecuteNonQuery();
        }
    }
    public void GMOutilitybillpaid(PropertiesLayer P)
    {
        using (cmd=new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_GMOUltilitybill";
            cmd.Connection = Getconnected.getconnecting();
            cmd.Parameters.AddWithValue("@FK_Status", P.billstatus);
            cmd.Parameters.AddWithValue("@UBID", P.UBID);
            cmd.Parameters.AddWithValue("@methodno", P.methodno);
            cmd.Parameters.AddWithValue("@C_chq_payname", P.cheqname);
            cmd.Parameters.AddWithValue("@C_chq_paydate", P.cheqdatetime);
            cmd.Parameters.AddWithValue("@amount", P.cheqamount);
            cmd.Parameters.AddWithValue("@paiddate", P.paiddate);
            cmd.Parameters.AddWithValue("@FK_bank", P.bank);
            cmd.Parameters.AddWithValue("@FK_Methodtype", P.methodtype);
            cmd.Parameters.AddWithValue("@FK_utilitybill", P.utilitybill);
            cmd.Parameters.AddWithValue("@accountno", P.accountowner);
            cmd.ExecuteNonQuery();
        }
    }
    /// <summary>
    /// Cash version of GMOutilitybillpaid: same status, bill id, amount, date, method and bill key,
    /// without instrument, bank or account fields.
    /// </summary>
    public void GMOutilitybillcash(PropertiesLayer P)
    {
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_GMOUltilitybillcash";
            cmd.Connection = Getconnected.getconnecting();
            cmd.Parameters.AddWithValue("@FK_Status", P.billstatus);
            cmd.Parameters.AddWithValue("@UBID", P.UBID);
            cmd.Parameters.AddWithValue("@amount", P.cheqamount);
            cmd.Parameters.AddWithValue("@paiddate", P.paiddate);
            cmd.Parameters.AddWithValue("@FK_Methodtype", P.methodtype);
            cmd.Parameters.AddWithValue("@FK_utilitybill", P.utilitybill);
            cmd.ExecuteNonQuery();
        }
    }
    /// <summary>
    /// Mirrors GMOutilitybillpaid for company bills with its own procedure.
    /// </summary>
    public void GMOcompbillpaid(PropertiesLayer P)
    {
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_GMOcompbill";
            cmd.Connection = Getconnected.getconnecting();
            cmd.Parameters.AddWithValue("@FK_Status", P.billstatus);
            // The company bill id is read from P.UBID but sent as @CBID, and the bill key below
            // still goes to @FK_utilitybill.
            cmd.Parameters.AddWithValue("@CBID", P.UBID);
            cmd.Parameters.AddWithValue("@methodno", P.methodno);
            cmd.Parameters.AddWithValue("@C_chq_payname", P.cheqname);
            cmd.Parameters.AddWithValue("@C_chq_paydate", P.cheqdatetime);
            cmd.Parameters.AddWithValue("@amount", P.cheqamount);
            cmd.Parameters.AddWithValue("@paiddate", P.paiddate);
            cmd.Parameters.AddWithValue("@FK_bank", P.bank);
            cmd.Parameters.AddWithValue("@FK_Methodtype", P.methodtype);
            cmd.Parameters.AddWithValue("@FK_utilitybill", P.utilitybill);
            cmd.Parameters.AddWithValue("@accountno", P.accountowner);
            cmd.ExecuteNonQuery();
        }
    }
    public void GMOcompbillcash( PropertiesLayer P)
    {
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_GMOcompbillcash";
            cmd.Connection = Getconnected.getconnecting();
            cmd.Parameters.AddWithValue("@FK_Status", P.billstatus);
            cmd.Parameters.AddWithValue("@CBID", P.UBID);
            cmd.Parameters.AddWithValue("@amount", P.cheqamount);
            cmd.Parameters.AddWithValue("@paiddate", P.paiddate);
            cmd.Parameters.AddWithValue("@FK_Methodtype", P.methodtype);
            cmd.Parameters.AddWithValue("@FK_utilitybill", P.utilitybill);
            cmd.ExecuteNonQuery();
        }
    }
    /// <summary>
    /// Marks a fuel bill paid with a status, amount and paid date.
    /// </summary>
    public void GMOfuelbillcash(PropertiesLayer P)
    {
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_GMOfuelbillpaid";
            cmd.Connection = Getconnected.getconnecting();
            // The fuel bill id is taken from P.EmployeeID, so callers must load the bill id into
            // that property.
            cmd.Parameters.AddWithValue("@FBID", P.EmployeeID);
            cmd.Parameters.AddWithValue("@FK_Status", P.statuspaid);
            cmd.Parameters.AddWithValue("@amount", P.amount);
            cmd.Parameters.AddWithValue("@paiddate", P.paiddate);
            cmd.ExecuteNonQuery();
        }
    }
    /// <summary>
    /// Finance payment by cheque or pay order, with pay-order date, name and number plus bank and
    /// account owner.
    /// </summary>
    public void GMOfinancebillcash(PropertiesLayer P)
    {
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_GMOFinancebill";
            cmd.Connection = Getconnected.getconnecting();
            cmd.Parameters.AddWithValue("@C_P_date", P.payoderdate);
            cmd.Parameters.AddWithValue("@C_P_name", P.payodername);
            cmd.Parameters.AddWithValue("@amount", P.financeamount);
            cmd.Parameters.AddWithValue("@paiddate", P.financepaiddate);
            cmd.Parameters.AddWithValue("@FK_bank", P.bank);
            cmd.Parameters.AddWithValue("@acctowner", P.accountowner);
            // The finance report key also comes from P.EmployeeID.
            cmd.Parameters.AddWithValue("@FK_financereport", P.EmployeeID);
            cmd.Parameters.AddWithValue("@FK_method", P.methodtype);
            cmd.Parameters.AddWithValue("@C_P_no", P.cheqno);
            cmd.ExecuteNonQuery();
        }
    }
    public void GMOfinancebillcash2(PropertiesLayer P)
    {
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_GMOFinancebillcash";
            cmd.Connection = Getconnected.getconnecting();
            cmd.Parameters.AddWithValue("@amount", P.financeamount);
            cmd.Parameters.AddWithValue("@paiddate", P.financepaiddate);
            cmd.Parameters.AddWithValue("@FK_financereport", P.EmployeeID);
            cmd.Parameters.AddWithValue("@FK_method", P.methodtype);
            cmd.Parameters.AddWithValue("@C_P_no", P.cheqno);
            cmd.ExecuteNonQuery();
        }
    }
    /// <summary>
    /// Returns a new DataTable on every call, filled from sp_GMOutility; a procedure that yields no
    /// rows gives an empty table, not null.
    /// </summary>
    public DataTable utilitybill(PropertiesLayer P)
    {
        DataTable dt = new DataTable();
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_GMOutility";
            cmd.Connection = Getconnected.getconnecting();
            // @UBID takes P.Billcategory while @FK_BillCategory takes P.billcategory, two distinct
            // members whose names differ only in case.
            cmd.Parameters.AddWithValue("@UBID", P.Billcategory);
            cmd.Parameters.AddWithValue("@FK_BillCategory", P.billcategory);
            SqlDataAdapter sda = new SqlDataAdapter(cmd);
            // Fill leaves the connection open because it was already open when passed in; the
            // return inside using still disposes the command before the caller gets the table.
            sda.Fill(dt);
            return dt;
        }
    }
    public DataTable compbill(PropertiesLayer P)
    {
        DataTable dt = new DataTable();
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_GMOcompany";
            cmd.Connection = Getconnected.getconnecting();
            cmd.Parameters.AddWithValue("@CBID", P.Billcategory);
            SqlDataAdapter sda = new SqlDataAdapter(cmd);
            sda.Fill(dt);
            return dt;
        }
    }
    /// <summary>
    /// Fetches fuel bills for the employee in P.EmployeeID.
    /// </summary>
    public DataTable fuelbill(PropertiesLayer P)
    {
        DataTable dt = new DataTable();
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_GMOfuelbill";
            cmd.Connection = Getconnected.getconnecting();
            cmd.Parameters.AddWithValue("@FK_Emp", P.EmployeeID);
            SqlDataAdapter sda = new SqlDataAdapter(cmd);
            sda.Fill(dt);
            return dt;
        }
    }
    /// <summary>
    /// Fetches salary form data using P.strmonth and P.intempid, members separate from the
    /// monthyear and EmployeeID used by the salary inserts.
    /// </summary>
    public DataTable empsalpaidform(PropertiesLayer P)
    {
        DataTable dt = new DataTable();
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_GMOsalaryfetchform";
            cmd.Connection = Getconnected.getconnecting();
            cmd.Parameters.AddWithValue("@salmonth", P.strmonth);
            cmd.Parameters.AddWithValue("@FK_empid", P.intempid);
            SqlDataAdapter sda = new SqlDataAdapter(cmd);
            sda.Fill(dt);
            return dt;
        }
    }
    /// <summary>
    /// Fetches a finance record for a report id that is read from P.EmployeeID.
    /// </summary>
    public DataTable gmofinanceform(PropertiesLayer P)
    {
        DataTable dt = new DataTable();
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_GMOFetchfinancedetail";
            cmd.Connection = Getconnected.getconnecting();
            // Same EmployeeID-for-report-id mapping as GMOfinancebillcash uses for
            // @FK_financereport.
            cmd.Parameters.AddWithValue("@FRID", P.EmployeeID);
            SqlDataAdapter sda = new SqlDataAdapter(cmd);
            sda.Fill(dt);
            return dt;
        }
    }
    /// <summary>
    /// Looks up a fuel bill by P.FBID, whereas GMOfuelbillcash sends the fuel bill id from
    /// P.EmployeeID.
    /// </summary>
    public DataTable gmofulbillform(PropertiesLayer P)
    {
        DataTable dt = new DataTable();
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_GMOfetchfuelbill";
            cmd.Connection = Getconnected.getconnecting();
            cmd.Parameters.AddWithValue("@FBID", P.FBID);
            SqlDataAdapter sda = new SqlDataAdapter(cmd);
            sda.Fill(dt);
            return dt;
        }
    }
    /// <summary>
    /// Passes username and password to sp_login and returns whatever rows it yields; the caller
    /// decides what an empty table means.
    /// </summary>
    public DataTable gmologinform(PropertiesLayer P)
    {
        DataTable dt = new DataTable();
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_login";
            cmd.Connection = Getconnected.getconnecting();
            cmd.Parameters.AddWithValue("@username", P.username);
            cmd.Parameters.AddWithValue("@password", P.password);
            SqlDataAdapter sda = new SqlDataAdapter(cmd);
            sda.Fill(dt);
            return dt;
        }
    }
    /// <summary>
    /// Reads the first column of every row and keeps only the last, so rows holding 4 and 7 return
    /// "7"; with no rows fuelpaidcount is returned unchanged.
    /// </summary>
    public string dashboardGMOfuelneed()
    {
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_GMOFetchFinanceFuelFullPAIDcount";
            // Dashboard readers use this class's getconnecting, so they run on Main's own
            // connection rather than Getconnected's.
            cmd.Connection = getconnecting();
            // The reader is disposed before its command, freeing the connection for the next
            // command; without MARS a reader still open on it would make the next command on that
            // connection fail.
            using(sdr=cmd.ExecuteReader())
            {
                while(sdr.Read())
                {
                    // A SQL NULL arrives as DBNull, whose ToString gives an empty string, so a
                    // NULL count returns "" rather than null.
                    fuelpaidcount = sdr[0].ToString();
                }
            }
        }
        // Returned after both using blocks close, so the reader and command are disposed first.
        return fuelpaidcount;
    }
    /// <summary>
    /// Despite the method name, this reads the count of unpaid fuel finance items.
    /// </summary>
    public string dashboardGMOinventoryneed()
    {
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_GMOFetchFinanceFuelUNPAIDcount";
            cmd.Connection = getconnecting();
            using (sdr = cmd.ExecuteReader())
            {
                while (sdr.Read())
                {
                    fuelunpaidcount = sdr[0].ToString();
                }
            }
        }
        return fuelunpaidcount;
    }
    /// <summary>
    /// Despite the method name, this reads the count of partially paid fuel finance items.
    /// </summary>
    public string dashboardGMOinventorytypeneed()
    {
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_GMOFetchFinanceFuelpartiallyPAIDcount";
            cmd.Connection = getconnecting();
            using (sdr = cmd.ExecuteReader())
            {
                while (sdr.Read())
                {
                    fuelpartiallypaidcount = sdr[0].ToString();
                }
            }
        }
        return fuelpartiallypaidcount;
    }
    /// <summary>
    /// Returns the first column of the last row of sp_GMOUtilitybillcount, cached in
    /// unpaidbillrequest.
    /// </summary>
    public string dashboardGMOunpaidbillrequest()
    {
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_GMOUtilitybillcount";
            cmd.Connection = getconnecting();
            using (sdr=cmd.ExecuteReader())
            {
                while(sdr.Read())
                {
                    unpaidbillrequest = sdr[0].ToString();
                }
            }
        }
        return unpaidbillrequest;
    }
    /// <summary>
    /// Returns the paid gas figure from column 0, with the same last-row and no-row rules as
    /// dashboardGMOfuelneed.
    /// </summary>
    public string dashboardGMOgasbill()
    {
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_dashboardgasbillpaid";
            cmd.Connection = getconnecting();
            using (sdr = cmd.ExecuteReader())
            {
                while (sdr.Read())
                {
                    gasbillpaid = sdr[0].ToString();
                }
            }
        }
        return gasbillpaid;
    }
    /// <summary>
    /// Reads column 1 of sp_dashboardgasbillunpaid; dashboardgasduedateunpaid runs the same
    /// procedure and reads column 2, so showing both runs it twice.
    /// </summary>
    public string dashboardGMOgasbillunpaid()
    {
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_dashboardgasbillunpaid";
            cmd.Connection = getconnecting();
            using (sdr = cmd.ExecuteReader())
            {
                while (sdr.Read())
                {
                    // Index 1 needs at least two result columns; with fewer the reader throws
                    // IndexOutOfRangeException.
                    gasbillunpaid = sdr[1].ToString();
                }
            }
        }
        return gasbillunpaid;
    }
    /// <summary>
    /// Paired with dashboardptclduedateunpaid, which reads column 2 of the same procedure.
    /// </summary>
    public string dashboardGMOptclbillunpaid()
    {
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_dashboardptclbillunpaid";
            cmd.Connection = getconnecting();
            using(sdr=cmd.ExecuteReader())
            {
                while (sdr.Read())
                {
                    ptclbillunpaid = sdr[1].ToString();
                }
            }
        }
        return ptclbillunpaid;
    }
    /// <summary>
    /// Paired with dashboardelectduedateunpaid, which reads column 2 of the same procedure.
    /// </summary>
    public string dashboardGMOelectbillunpaid()
    {
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_dashboardelectbillunpaid";
            cmd.Connection = getconnecting();
            using (sdr = cmd.ExecuteReader())
            {
                while (sdr.Read())
                {
                    electbillunpaid = sdr[1].ToString();
                }
            }
        }
        return electbillunpaid;
    }
    /// <summary>
    /// Paid counterpart of dashboardGMOptclbillunpaid, read from column 0 of its own procedure.
    /// </summary>
    public string dashboardGMOptclbill()
    {
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_dashboardptclbillpaid";
            cmd.Connection = getconnecting();
            using (sdr = cmd.ExecuteReader())
            {
                while (sdr.Read())
                {
                    ptclbillpaid = sdr[0].ToString();
                }
            }
        }
        return ptclbillpaid;
    }
    /// <summary>
    /// Paid counterpart of dashboardGMOelectbillunpaid, read from column 0 of its own procedure.
    /// </summary>
    public string dashboardGMOelectbill()
    {
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_dashboardelectbillpaid";
            cmd.Connection = getconnecting();
            using (sdr = cmd.ExecuteReader())
            {
                while (sdr.Read())
                {
                    electbillpaid = sdr[0].ToString();
                }
            }
        }
        return electbillpaid;
    }
    /// <summary>
    /// Despite the method name, this reads the paid GST sum into gstbillpaid.
    /// </summary>
    public string dashboardfuelbillpaid()
    {
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_GMOGSTPAIDBillsum";
            cmd.Connection = getconnecting();
            using (sdr = cmd.ExecuteReader())
            {
                while (sdr.Read())
                {
                    gstbillpaid = sdr[0].ToString();
                }
            }
        }
        return gstbillpaid;
    }
    /// <summary>
    /// Despite the method name, this reads the unpaid GST sum into gstbillunpaid.
    /// </summary>
    public string dashboardfuelbillunpaid()
    {
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_GMOGSTUNPAIDBillsum";
            cmd.Connection = getconnecting();
            using (sdr = cmd.ExecuteReader())
            {
                while (sdr.Read())
                {
                    gstbillunpaid = sdr[0].ToString();
                }
            }
        }
        return gstbillunpaid;
    }
    /// <summary>
    /// Reuses sp_dashboardgasbillunpaid and takes its third column as the due date.
    /// </summary>
    public string dashboardgasduedateunpaid()
    {
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_dashboardgasbillunpaid";
            cmd.Connection = getconnecting();
            using (sdr = cmd.ExecuteReader())
            {
                while (sdr.Read())
                {
                    // Convert.ToDateTime accepts a DateTime value or a string parseable in the
                    // current culture, and ToShortDateString formats by that culture, so day and
                    // month order follow the server's settings.
                    gasduedate = Convert.ToDateTime(sdr[2]).ToShortDateString();
                }
            }
        }
        return gasduedate;
    }
    /// <summary>
    /// Electricity counterpart of dashboardgasduedateunpaid, reading column 2 of the same procedure
    /// as dashboardGMOelectbillunpaid.
    /// </summary>
    public string dashboardelectduedateunpaid()
    {
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_dashboardelectbillunpaid";
            cmd.Connection = getconnecting();
            using (sdr = cmd.ExecuteReader())
            {
                while (sdr.Read())
                {
                    electduedate = Convert.ToDateTime(sdr[2]).ToShortDateString();
                }
            }
        }
        return electduedate;
    }
    /// <summary>
    /// PTCL counterpart of dashboardgasduedateunpaid, reading column 2 of the same procedure as
    /// dashboardGMOptclbillunpaid.
    /// </summary>
    public string dashboardptclduedateunpaid()
    {
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_dashboardptclbillunpaid";
            cmd.Connection = getconnecting();
            using (sdr = cmd.ExecuteReader())
            {
                while (sdr.Read())
                {
                    ptclduedate = Convert.ToDateTime(sdr[2]).ToShortDateString();
                }
            }
        }
        return ptclduedate;
    }
    /// <summary>
    /// Despite the method name, this reads the unpaid GST due date from its own procedure.
    /// </summary>
    public string dashboardfuelduedateunpaid()
    {
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_GMOGSTUNPAIDBillduedate";
            cmd.Connection = getconnecting();
            using (sdr = cmd.ExecuteReader())
            {
                while (sdr.Read())
                {
                    // Unlike the other due-date readers, the value is not converted or
                    // reformatted; if the column holds a DateTime, ToString includes the time of
                    // day.
                    gstduedate = sdr[0].ToString();
                }
            }
        }
        return gstduedate;
    }
}
