/*
 * Builds lists of ListItem entries for drop-down controls by running parameterless SQL Server
 * stored procedures, plus one that takes a bill category. Every list method takes the same path.
 * It creates a command in the thread-static cmd field and names a stored procedure. It attaches
 * the connection that getconnecting hands out. It then reads rows through the thread-static sdr
 * field, with column 0 as the item value and later columns as the text. Each list starts with a
 * prompt item. The command and reader are disposed before each method returns, but the connection
 * stays open so the next list built on the same thread reuses it.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System.Web.UI.WebControls;

/// <summary>
/// Every list method below shares one open connection, one command field and one reader field on each
/// thread, so each call uses the same SqlConnection that was opened for the first call on its thread.
/// </summary>
public class Dropdown
{
    /// <summary>
    /// Opens the connection on first use, and again when it is found closed, and hands the same open
    /// connection back on every later call on the same thread. A missing "connected" entry in the
    /// configuration makes ConnectionStrings return null, so the ToString call throws before any
    /// connection is made.
    /// </summary>
    public static SqlConnection getconnecting()
    {
        // Any state other than Open leads to a fresh connection, whether Closed, Broken or still
        // connecting. So a connection whose Open threw on an earlier attempt, or one a caller
        // closed or disposed, is replaced here rather than handed out again.
        if(con==null || con.State != ConnectionState.Open)
        {
             // The new object takes the place of whatever con held before. It starts with no
             // connection string, so the string has to be set before Open is called.
             con = new SqlConnection();
             con.ConnectionString =ConfigurationManager.ConnectionStrings["connected"].ToString();
             // If Open throws, con already refers to the unopened object. The next call sees a
             // non-Open state and builds another connection instead of returning this one.
             con.Open();
        }
     
        // Callers get the shared object itself. If a caller closes it, every later list on this
        // thread works only because the state check above then opens a new connection.
        return con;
    } 
  /// <summary>
  /// ThreadStatic gives each thread its own con, cmd and sdr, so calls on different threads never
  /// share a connection. Calls made one after another on the same thread share it, whichever page
  /// or request they serve.
  /// </summary>
  [ThreadStatic]
  private static SqlConnection con = null;
  /// <summary>
  /// cmd and sdr are assigned only inside using statements. After each list method returns, they
  /// still refer to a disposed command and a closed reader until the next method replaces them.
  /// </summary>
  [ThreadStatic]
  private static SqlCommand cmd = null;
  [ThreadStatic]
  private static SqlDataReader sdr = null;


    /// <summary>
    /// Reads the two-column shape that most methods below use: column 0 becomes the Value and
    /// column 1 the Text. With no rows, the returned list holds only the prompt item, so a caller
    /// always gets at least one entry.
    /// </summary>
    public static List<ListItem> GetGMOsalarytype()
    {

        List<ListItem> listitem = new List<ListItem>();
        // Assigning the new command to the thread-static field inside using makes Dispose run on
        // it even when ExecuteReader or a Read call throws. The shared connection is not part of
        // the using and stays open.
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_GMOSalarytype";
            // getconnecting may open a connection at this point, so a missing connection string or
            // a failed open surfaces here, before the procedure runs.
            cmd.Connection = getconnecting();
            // The reader has to be disposed before the next list method on this thread executes.
            // That method runs on the same connection, and SqlClient allows only one open reader
            // per connection unless multiple active result sets are enabled in the connection
            // string.
            using (sdr = cmd.ExecuteReader())
            {

                // The prompt gets Text only. ListItem.Value falls back to Text when no value has
                // been set, so this entry's Value reads "Select Salary Account", and that is what
                // a page sees as the selected value while the prompt is chosen.
                ListItem item = new ListItem();
                item.Text = "Select Salary Account";
               
                listitem.Add(item);
                // Rows are appended in the order the procedure returns them. Nothing is sorted
                // here, and duplicate keys are kept as separate items.
                while (sdr.Read())
                {
                    ListItem listitemm = new ListItem();
                    // Columns are read by position, so the procedure must return the key first and
                    // the display text second. A result with fewer than two columns throws
                    // IndexOutOfRangeException. A NULL cell is DBNull, whose ToString gives an
                    // empty string.
                    listitemm.Value = sdr[0].ToString();
                    listitemm.Text = sdr[1].ToString();
                    listitem.Add(listitemm);
                }
            }
        }
        return listitem;


    }

    /// <summary>
    /// Each row needs at least five columns. Column 0 is the value and columns 1, 3 and 4 form the
    /// text; column 2 is not read.
    /// </summary>
    public static List<ListItem> GetGMOemployeefuelname()
    {

        List<ListItem> listitem = new List<ListItem>();
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_GMOfuelbillemployeedropdown";
            cmd.Connection = getconnecting();
            using (sdr = cmd.ExecuteReader())
            {

                ListItem item = new ListItem();
                item.Text = "Select Employee";

                listitem.Add(item);
                while (sdr.Read())
                {
                    ListItem listitemm = new ListItem();
                    listitemm.Value = sdr[0].ToString();
                    // The text is the name, a space, column 3 in the current culture's long date
                    // pattern, then " ( ", column 4 and "  Rs )" with two spaces before Rs. For a
                    // row named Driver with 500 in column 4 it reads "Driver <long date> ( 500  Rs
                    // )". A NULL in column 3 makes Convert.ToDateTime throw InvalidCastException,
                    // and the whole call fails.
                    listitemm.Text =sdr[1].ToString()+" "+ Convert.ToDateTime(sdr[3]).ToLongDateString() +" ( "+ sdr[4].ToString() + "  Rs )";
                    listitem.Add(listitemm);
                }
            }
        }
        return listitem;

    }

    /// <summary>
    /// Rows need at least three columns. Column 0 is the value, and columns 1 and 2 are joined into
    /// the text.
    /// </summary>
    public static List<ListItem> GetGMOfinance()
    {

        List<ListItem> listitem = new List<ListItem>();
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_GMOfinancedropdown";
            cmd.Connection = getconnecting();
            using (sdr = cmd.ExecuteReader())
            {

                ListItem item = new ListItem();
                item.Text = "Select Bill";

                listitem.Add(item);
                while (sdr.Read())
                {
                    ListItem listitemm = new ListItem();
                    listitemm.Value = sdr[0].ToString();
                    // The separator is three spaces, then "PKR", then one space. A row with Rent
                    // and 1200 shows as "Rent   PKR 1200". A decimal amount is printed with the
                    // current culture's number format.
                    listitemm.Text = sdr[1].ToString() + "   PKR " + sdr[2].ToString();
                    listitem.Add(listitemm);
                }
            }
        }
        return listitem;

    }


    /// <summary>
    /// The prompt text "Select Employee" is shared with GetGMOemployeefuelname and
    /// Getseniormanageremployeename. Code that detects the unselected state by Value cannot tell
    /// these three lists' prompts apart.
    /// </summary>
    public static List<ListItem> GetGMOsalaryemployeefuelname()
    {

        List<ListItem> listitem = new List<ListItem>();
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_GMOemployenamesalay";
            cmd.Connection = getconnecting();
            using (sdr = cmd.ExecuteReader())
            {

                ListItem item = new ListItem();
                item.Text = "Select Employee";

                listitem.Add(item);
                while (sdr.Read())
                {
                    ListItem listitemm = new ListItem();
                    listitemm.Value = sdr[0].ToString();
                    listitemm.Text = sdr[1].ToString();
                    listitem.Add(listitemm);
                }
            }
        }
        return listitem;

    }


    /// <summary>
    /// No parameters are sent, so the procedure alone decides which rows appear. The method adds
    /// nothing but the prompt at index 0.
    /// </summary>
    public static List<ListItem> GetSeniorManagerDesignationname()
    {

        // A new list is built on every call, so a caller may add or remove items without affecting
        // later calls.
        List<ListItem> listitem = new List<ListItem>();
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_SeniorManagerDesignationDropdown";
            cmd.Connection = getconnecting();
            using (sdr = cmd.ExecuteReader())
            {

                ListItem item = new ListItem();
                item.Text = "Select Designation";

                listitem.Add(item);
                while (sdr.Read())
                {
                    ListItem listitemm = new ListItem();
                    listitemm.Value = sdr[0].ToString();
                    listitemm.Text = sdr[1].ToString();
                    listitem.Add(listitemm);
                }
            }
        }
        return listitem;

    }

    /// <summary>
    /// An exception from the procedure or from reading reaches the caller with no partial list. The
    /// using blocks close the reader and dispose the command first. The connection is left as the
    /// failure left it, and getconnecting replaces it later only if it is no longer Open.
    /// </summary>
    public static List<ListItem> GetSeniormanagerbranchname()
    {

        List<ListItem> listitem = new List<ListItem>();
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_SeniorManagerBranchDropdown";
            cmd.Connection = getconnecting();
            using (sdr = cmd.ExecuteReader())
            {

                ListItem item = new ListItem();
                item.Text = "Select Branch";

                listitem.Add(item);
                while (sdr.Read())
                {
                    ListItem listitemm = new ListItem();
                    listitemm.Value = sdr[0].ToString();
                    listitemm.Text = sdr[1].ToString();
                    listitem.Add(listitemm);
                }
            }
        }
        return listitem;

    }

    /// <summary>
    /// Index 0 of the result is always the prompt, so a data row shifts up by one. The third row
    /// returned (reader row 2) ends up at list index 3.
    /// </summary>
    public static List<ListItem> GetSeniormanagercompanydetail()
    {

        List<ListItem> listitem = new List<ListItem>();
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_Seniormanagerdropdowncompanydetail";
            cmd.Connection = getconnecting();
            using (sdr = cmd.ExecuteReader())
            {

                ListItem item = new ListItem();
                item.Text = "Select Company";

                listitem.Add(item);
                while (sdr.Read())
                {
                    ListItem listitemm = new ListItem();
                    listitemm.Value = sdr[0].ToString();
                    listitemm.Text = sdr[1].ToString();
                    listitem.Add(listitemm);
                }
            }
        }
        return listitem;

    }
 /// <summary>
 /// Values come from ToString on column 0. A numeric key such as 42 becomes the string "42", and
 /// whoever reads the selection has to parse it back.
 /// </summary>
 public static List<ListItem> GetSeniormanageritemslist()
    {

        List<ListItem> listitem = new List<ListItem>();
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_Seniormanagerdropdownitems";
            cmd.Connection = getconnecting();
            using (sdr = cmd.ExecuteReader())
            {

                ListItem item = new ListItem();
                item.Text = "Select Items";

                listitem.Add(item);
                while (sdr.Read())
                {
                    ListItem listitemm = new ListItem();
                    listitemm.Value = sdr[0].ToString();
                    listitemm.Text = sdr[1].ToString();
                    listitem.Add(listitemm);
                }
            }
        }
        return listitem;

    }
    /// <summary>
    /// Only columns 0 and 1 are read. Any further columns the procedure returns are ignored.
    /// </summary>
    public static List<ListItem> Getseniormanageremployeename()
    {

        List<ListItem> listitem = new List<ListItem>();
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_Seniormanagerdropdownemployeedetail";
            cmd.Connection = getconnecting();
            using (sdr = cmd.ExecuteReader())
            {

                ListItem item = new ListItem();
                item.Text = "Select Employee";

                listitem.Add(item);
                while (sdr.Read())
                {
                    ListItem listitemm = new ListItem();
                    listitemm.Value = sdr[0].ToString();
                    listitemm.Text = sdr[1].ToString();
                    listitem.Add(listitemm);
                }
            }
        }
        return listitem;

    }
/// <summary>
/// Nothing is cached between calls. Calling this twice on one page runs the procedure twice over
/// the thread's shared connection.
/// </summary>
public static List<ListItem> seniormanagerfuelareaname()
    {

        List<ListItem> listitem = new List<ListItem>();
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_Seniormanagerdropdownfuelareadetail";
            cmd.Connection = getconnecting();
            using (sdr = cmd.ExecuteReader())
            {

                ListItem item = new ListItem();
                item.Text = "Select Fuel Area";

                listitem.Add(item);
                while (sdr.Read())
                {
                    ListItem listitemm = new ListItem();
                    listitemm.Value = sdr[0].ToString();
                    listitemm.Text = sdr[1].ToString();
                    listitem.Add(listitemm);
                }
            }
        }
        return listitem;

    }

    /// <summary>
    /// The prompt reads "Select Account", unlike GetGMOsalarytype's "Select Salary Account". Each
    /// prompt reports its own text as Value, so a check for the unselected state must use the
    /// matching string.
    /// </summary>
    public static List<ListItem> seniormanagersalarytypename()
    {

        List<ListItem> listitem = new List<ListItem>();
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_seniormanagerdropdownsalrytype";
            cmd.Connection = getconnecting();
            using (sdr = cmd.ExecuteReader())
            {

                ListItem item = new ListItem();
                item.Text = "Select Account";

                listitem.Add(item);
                while (sdr.Read())
                {
                    ListItem listitemm = new ListItem();
                    listitemm.Value = sdr[0].ToString();
                    listitemm.Text = sdr[1].ToString();
                    listitem.Add(listitemm);
                }
            }
        }
        return listitem;
    }
    /// <summary>
    /// Rows need three columns. Column 1 must be a non-NULL value that Convert.ToDateTime accepts,
    /// or the call throws.
    /// </summary>
    public static List<ListItem> gmocompbill()
    {

        List<ListItem> listitem = new List<ListItem>();
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_GMOdropdowncompanybill";
            cmd.Connection = getconnecting();
            using (sdr = cmd.ExecuteReader())
            {

                ListItem item = new ListItem();
                item.Text = "Select Bill";

                listitem.Add(item);
                while (sdr.Read())
                {
                    ListItem listitemm = new ListItem();
                    listitemm.Value = sdr[0].ToString();
                    // The long date of column 1 is followed by column 2 in brackets. A row with
                    // 3000 in column 2 shows "<long date> ( 3000 )". The date follows the current
                    // thread culture, so the same row reads differently under another culture.
                    listitemm.Text = Convert.ToDateTime(sdr[1]).ToLongDateString() + " ( " + sdr[2].ToString() + " )";
                    listitem.Add(listitemm);
                }
            }
        }
        return listitem;
    }

    /// <summary>
    /// Takes input: the rows returned depend on what sp_GMODropdwonutilitybill does with the bill
    /// category it is given.
    /// </summary>
    public static List<ListItem> gmoutilitybill(PropertiesLayer P)
    {

        List<ListItem> listitem = new List<ListItem>();
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_GMODropdwonutilitybill";
            // AddWithValue infers the SQL type from the property's runtime value. A null P throws
            // NullReferenceException here, before any connection is taken.
            cmd.Parameters.AddWithValue("@FK_BillCategory", P.BILLINGCATEGORY);
            cmd.Connection = getconnecting();
            using (sdr = cmd.ExecuteReader())
            {

                ListItem item = new ListItem();
                item.Text = "Select Bill";

                listitem.Add(item);
                while (sdr.Read())
                {
                    ListItem listitemm = new ListItem();
                    listitemm.Value = sdr[0].ToString();
                    // Uses the same text layout as gmocompbill, and the same rule that a NULL date
                    // in column 1 throws.
                    listitemm.Text = Convert.ToDateTime(sdr[1]).ToLongDateString() + " ( " + sdr[2].ToString() + " )";
                    listitem.Add(listitemm);
                }
            }
        }
        return listitem;
    }

    /// <summary>
    /// A NULL key in column 0 gives an item whose Value is the empty string. A set empty value does
    /// not fall back to Text, so it differs from the prompt's Value.
    /// </summary>
    public static List<ListItem> seniormanagerbankname()
    {

        List<ListItem> listitem = new List<ListItem>();
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_GMODropdownbank";
            cmd.Connection = getconnecting();
            using (sdr = cmd.ExecuteReader())
            {

                ListItem item = new ListItem();
                item.Text = "Select Bank";

                listitem.Add(item);
                while (sdr.Read())
                {
                    ListItem listitemm = new ListItem();
                    listitemm.Value = sdr[0].ToString();
                    listitemm.Text = sdr[1].ToString();
                    listitem.Add(listitemm);
                }
            }
        }
        return listitem;
    }

    /// <summary>
    /// The command keeps the default 30-second CommandTimeout. A procedure that runs longer fails
    /// with a SqlException, and no list is returned.
    /// </summary>
    public static List<ListItem> GMOpaymentmethod()
    {
        List<ListItem> listitem = new List<ListItem>();
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_GMODropdownpaymentmethod";
            cmd.Connection = getconnecting();
            using (sdr = cmd.ExecuteReader())
            {

                ListItem item = new ListItem();
                item.Text = "Select Payment Method";

                listitem.Add(item);
                while (sdr.Read())
                {
                    ListItem listitemm = new ListItem();
                    listitemm.Value = sdr[0].ToString();
                    listitemm.Text = sdr[1].ToString();
                    listitem.Add(listitemm);
                }
            }
        }
        return listitem;
    }

    /// <summary>
    /// No item has Selected set, so a control bound to this list shows the prompt first unless the
    /// caller selects another item.
    /// </summary>
    public static List<ListItem> GetCustomerbookingformcitylist()
    {
        List<ListItem> listitem = new List<ListItem>();
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_CustomerGetcitylist";
            cmd.Connection = getconnecting();
            using (sdr = cmd.ExecuteReader())
            {

                ListItem item = new ListItem();
                item.Text = "Select City";

                listitem.Add(item);
                while (sdr.Read())
                {
                    ListItem listitemm = new ListItem();
                    listitemm.Value = sdr[0].ToString();
                    listitemm.Text = sdr[1].ToString();
                    listitem.Add(listitemm);
                }
            }
        }
        return listitem;
    }
    /// <summary>
    /// Text is used as returned, with no trimming. Trailing spaces from fixed-length character
    /// columns stay in the displayed text.
    /// </summary>
    public static List<ListItem> GetCustomereidtbookingformparcelname()
    {
        List<ListItem> listitem = new List<ListItem>();
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_Customereditbookingformparcelname";
            cmd.Connection = getconnecting();
            using (sdr = cmd.ExecuteReader())
            {

                ListItem item = new ListItem();
                item.Text = "Select Parcel To Be Edited";

                listitem.Add(item);
                while (sdr.Read())
                {
                    ListItem listitemm = new ListItem();
                    listitemm.Value = sdr[0].ToString();
                    listitemm.Text = sdr[1].ToString();
                    listitem.Add(listitemm);
                }
            }
        }
        return listitem;
    }



    /// <summary>
    /// The prompt text "Select Type" is shared with GetStoreexecuterinventorytype, so the two
    /// prompts have the same Value.
    /// </summary>
    public static List<ListItem> GetStoreexecutercompanytype()
    {
        List<ListItem> listitem = new List<ListItem>();
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_GetStoreexecutercompanytype";
            cmd.Connection = getconnecting();
            using (sdr = cmd.ExecuteReader())
            {

                ListItem item = new ListItem();
                item.Text = "Select Type";

                listitem.Add(item);
                while (sdr.Read())
                {
                    ListItem listitemm = new ListItem();
                    listitemm.Value = sdr[0].ToString();
                    listitemm.Text = sdr[1].ToString();
                    listitem.Add(listitemm);
                }
            }
        }
        return listitem;
    }

    /// <summary>
    /// GetStoreexecuterinventorycategory also uses "Select Category" as its prompt, though its rows
    /// come from a different procedure.
    /// </summary>
    public static List<ListItem> GetStoreexecutercompanycategory()
    {
        List<ListItem> listitem = new List<ListItem>();
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_GetStoreexecutercmpanycategory";
            cmd.Connection = getconnecting();
            using (sdr = cmd.ExecuteReader())
            {

                ListItem item = new ListItem();
                item.Text = "Select Category";

                listitem.Add(item);
                while (sdr.Read())
                {
                    ListItem listitemm = new ListItem();
                    listitemm.Value = sdr[0].ToString();
                    listitemm.Text = sdr[1].ToString();
                    listitem.Add(listitemm);
                }
            }
        }
        return listitem;
    }
    /// <summary>
    /// The prompt matches GetStoreexecutercompanycategory's, so a page holding both lists has to
    /// tell them apart by control, not by the prompt's Value.
    /// </summary>
    public static List<ListItem> GetStoreexecuterinventorycategory()
    {
        List<ListItem> listitem = new List<ListItem>();
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_Getstoreexecuterinventorycategoryname";
            cmd.Connection = getconnecting();
            using (sdr = cmd.ExecuteReader())
            {

                ListItem item = new ListItem();
                item.Text = "Select Category";

                listitem.Add(item);
                while (sdr.Read())
                {
                    ListItem listitemm = new ListItem();
                    listitemm.Value = sdr[0].ToString();
                    listitemm.Text = sdr[1].ToString();
                    listitem.Add(listitemm);
                }
            }
        }
        return listitem;
    }

    /// <summary>
    /// Uses the same two-column shape and the same rules as the other Store lists: key in column 0,
    /// text in column 1, and the prompt at index 0.
    /// </summary>
    public static List<ListItem> GetStoreexecuterinventorytype()
    {
        List<ListItem> listitem = new List<ListItem>();
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_GetStoreexecuterinventorytypename";
            cmd.Connection = getconnecting();
            using (sdr = cmd.ExecuteReader())
            {

                ListItem item = new ListItem();
                item.Text = "Select Type";

                listitem.Add(item);
                while (sdr.Read())
                {
                    ListItem listitemm = new ListItem();
                    listitemm.Value = sdr[0].ToString();
                    listitemm.Text = sdr[1].ToString();
                    listitem.Add(listitemm);
                }
            }
        }
        return listitem;
    }

    /// <summary>
    /// Each call costs one procedure execution. Filling several lists on one page makes sequential
    /// round trips over the same thread-bound connection.
    /// </summary>
    public static List<ListItem> GetStoreexecuterdepartmentname()
    {
        List<ListItem> listitem = new List<ListItem>();
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_GetStoreexecuterdepartmentname";
            cmd.Connection = getconnecting();
            using (sdr = cmd.ExecuteReader())
            {

                ListItem item = new ListItem();
                item.Text = "Select Department";

                listitem.Add(item);
                while (sdr.Read())
                {
                    ListItem listitemm = new ListItem();
                    listitemm.Value = sdr[0].ToString();
                    listitemm.Text = sdr[1].ToString();
                    listitem.Add(listitemm);
                }
            }
        }
        return listitem;
    }

    /// <summary>
    /// An empty inventory result still returns one item, the "Select Inventory" prompt, so a count
    /// of one means no inventory rows were found.
    /// </summary>
    public static List<ListItem> GetStoreexecuterinventoryname()
    {
        List<ListItem> listitem = new List<ListItem>();
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_GetStoreexecuterinventoryname";
            cmd.Connection = getconnecting();
            using (sdr = cmd.ExecuteReader())
            {

                ListItem item = new ListItem();
                item.Text = "Select Inventory";

                listitem.Add(item);
                while (sdr.Read())
                {
                    ListItem listitemm = new ListItem();
                    listitemm.Value = sdr[0].ToString();
                    listitemm.Text = sdr[1].ToString();
                    listitem.Add(listitemm);
                }
            }
        }
        return listitem;
    }

    /// <summary>
    /// The prompt matches GetSeniormanagercompanydetail's "Select Company", though the rows come
    /// from a different procedure.
    /// </summary>
    public static List<ListItem> GetStoreexecutercompanyname()
    {
        List<ListItem> listitem = new List<ListItem>();
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_GetStoreexecutercompanyname";
            cmd.Connection = getconnecting();
            using (sdr = cmd.ExecuteReader())
            {

                ListItem item = new ListItem();
                item.Text = "Select Company";

                listitem.Add(item);
                while (sdr.Read())
                {
                    ListItem listitemm = new ListItem();
                    listitemm.Value = sdr[0].ToString();
                    listitemm.Text = sdr[1].ToString();
                    listitem.Add(listitemm);
                }
            }
        }
        return listitem;
    }

    /// <summary>
    /// GetStoreexecuterbillnameI uses the same "Select Bill Name" prompt but runs a different
    /// procedure, so the two lists can hold different bills under identical prompts.
    /// </summary>
    public static List<ListItem> GetStoreexecuterbillname()
    {
        List<ListItem> listitem = new List<ListItem>();
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_GetStoreexecuterUpdatebillname";
            cmd.Connection = getconnecting();
            using (sdr = cmd.ExecuteReader())
            {

                ListItem item = new ListItem();
                item.Text = "Select Bill Name";

                listitem.Add(item);
                while (sdr.Read())
                {
                    ListItem listitemm = new ListItem();
                    listitemm.Value = sdr[0].ToString();
                    listitemm.Text = sdr[1].ToString();
                    listitem.Add(listitemm);
                }
            }
        }
        return listitem;
    }

    /// <summary>
    /// Rows are read exactly as in GetStoreexecuterbillname. Only the procedure name differs.
    /// </summary>
    public static List<ListItem> GetStoreexecuterbillnameI()
    {
        List<ListItem> listitem = new List<ListItem>();
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_StoreexecuterbillnameI";
            cmd.Connection = getconnecting();
            using (sdr = cmd.ExecuteReader())
            {

                ListItem item = new ListItem();
                item.Text = "Select Bill Name";

                listitem.Add(item);
                while (sdr.Read())
                {
                    ListItem listitemm = new ListItem();
                    listitemm.Value = sdr[0].ToString();
                    listitemm.Text = sdr[1].ToString();
                    listitem.Add(listitemm);
                }
            }
        }
        return listitem;
    }

    /// <summary>
    /// The prompt "Select Your City" differs from GetCustomerbookingformcitylist's "Select City".
    /// The rows come from a different procedure, so the two city lists are loaded independently.
    /// </summary>
    public static List<ListItem> GetSignupcityname()
    {
        List<ListItem> listitem = new List<ListItem>();
        using (cmd = new SqlCommand())
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "sp_Signupcityname";
            cmd.Connection = getconnecting();
            using (sdr = cmd.ExecuteReader())
            {

                ListItem item = new ListItem();
                item.Text = "Select Your City";

                listitem.Add(item);
                while (sdr.Read())
                {
                    ListItem listitemm = new ListItem();
                    listitemm.Value = sdr[0].ToString();
                    listitemm.Text = sdr[1].ToString();
                    listitem.Add(listitemm);
                }
            }
        }
        // Returned even when the procedure yields no rows. In that case the list holds a single
        // item, the prompt.
        return listitem;
    }
}
