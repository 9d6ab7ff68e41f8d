/*
 * Static data access for saved search records in SQLite through a DbLinq AppDataContext, all
 * sharing one static connection. Each method opens the connection if it is closed and wraps it in
 * a fresh context. InsertSearch, GetSearchesByAccount and DeleteSearch close it in finally, while
 * the other three query methods leave it open. Errors are reported differently: a message box on
 * insert, console output on the account query, and silence elsewhere.
 */
using DbLinq.Data.Linq;
using KeyProcessor;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;

internal sealed class SearchRepository
{
    /// <summary>
    /// Created once from AppController's connection string and opened on demand by each method.
    /// </summary>
    public static SQLiteConnection SharedConnection = new SQLiteConnection(AppController.GetConnectionString());

    /// <summary>
    /// Returns the id generated for the new row after SubmitChanges, or 0 when the insert fails.
    /// dateTime is stored as the given text.
    /// </summary>
    public static int InsertSearch(int accountId, string industry, string relationship, string companySize, string totalProfileViews, string function, string seniority, string currentCompany, string currentTitle,
string country, string location, string keyword, string dateTime)
    {
        var searchId = 0;
        try
        {
            bool isClosed = SharedConnection.State == System.Data.ConnectionState.Closed;
            if (isClosed)
            {
                SharedConnection.Open();
            }
            using (var context = new AppDataContext(SharedConnection))
            {
                var search = new SalesNavigatorSearch();
                search.AccountId = accountId;
                search.Industry = industry;
                search.Relationship = relationship;
                search.CompanySize = companySize;
                search.TotalProfileViews = totalProfileViews;
                search.Function = function;
                search.Seniorty = seniority;
                search.CurrentCompany = currentCompany;
                search.CurrentTitle = currentTitle;
                search.Country = country;
                search.Location = location;
                search.Keyword = keyword;
                search.DateTime = dateTime;
                context.GetSalesNavigatorSearches().InsertOnSubmit(search);
                context.SubmitChanges();
                searchId = search.SalesNavigatorSearchID;
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
        }
        finally
        {
            SharedConnection.Close();
        }
        return searchId;
    }

    public static List<SalesNavigatorSearch> GetSearchesByAccount(int accountId)
    {
        List<SalesNavigatorSearch> searches = new List<SalesNavigatorSearch>();
        try
        {
            bool isClosed = SharedConnection.State == System.Data.ConnectionState.Closed;
            if (isClosed)
            {
                SharedConnection.Open();
            }
            using (var context = new AppDataContext(SharedConnection))
            {
                // The whole table is loaded into memory before filtering by account. On error this
                // returns an empty list rather than null.
                searches = context.GetSalesNavigatorSearches().ToList<SalesNavigatorSearch>().Where(delegate (SalesNavigatorSearch x) { return x.AccountId == accountId; }).ToList<SalesNavigatorSearch>();
            }
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex.Message);
        }
        finally
        {
            SharedConnection.Close();
        }
        return searches;
    }

    public static List<SalesNavigatorSearch> GetSearchesNewestFirst()
    {
        List<SalesNavigatorSearch> searches = null;
        try
        {
            bool isClosed = SharedConnection.State == System.Data.ConnectionState.Closed;
            if (isClosed)
            {
                SharedConnection.Open();
            }
            using (var context = new AppDataContext(SharedConnection))
            {
                var table = context.GetSalesNavigatorSearches();
                // Returns null on error. DateTime is text, so ordering compares characters from
                // the start, e.g. "15/..." comes before "09/...".
                searches = table.OrderByDescending(x => x.DateTime).ToList<SalesNavigatorSearch>();
            }
        }
        catch (Exception)
        {
        }
        return searches;
    }

    public static List<SalesNavigatorSearch> GetSearchesInRange(int year, int month)
    {
        List<SalesNavigatorSearch> searches = null;
        try
        {
            bool isClosed = SharedConnection.State == System.Data.ConnectionState.Closed;
            if (isClosed)
            {
                SharedConnection.Open();
            }
            using (var context = new AppDataContext(SharedConnection))
            {
                // Expects DateTime to hold the year at positions 3–6, a slash and a two-digit
                // month at 8–9, so "15/2023/07" matches year 2023 and month 7. Matches are sorted
                // by the numeric day in the first two characters, highest first. Shorter strings
                // or a non-numeric day throw, are swallowed, and give null.
                searches = System.Linq.Enumerable.OrderByDescending<SalesNavigatorSearch, int>(context.GetSalesNavigatorSearches().ToList<SalesNavigatorSearch>()
                    .Where(delegate (SalesNavigatorSearch x) { return x.DateTime.Substring(3, 7) ==
                        (string.Format("{0}/{1}", year, month.ToString("00"))); }),
                        delegate (SalesNavigatorSearch x) { return Convert.ToInt32(x.DateTime.Substring(0, 2)); }).ToList<SalesNavigatorSearch>();
            }
        }
        catch (Exception)
        {
        }
        return searches;
    }

    public static SalesNavigatorSearch GetLatestSearch()
    {
        SalesNavigatorSearch latest = null;
        try
        {
            bool isClosed = SharedConnection.State == System.Data.ConnectionState.Closed;
            if (isClosed)
            {
                SharedConnection.Open();
            }
            using (var context = new AppDataContext(SharedConnection))
            {
                var table = context.GetSalesNavigatorSearches();
                // The row with the highest id is returned; null when the table is empty or the
                // query fails.
                latest = table.OrderByDescending(x => x.SalesNavigatorSearchID).FirstOrDefault();
            }
        }
        catch (Exception)
        {
        }
        return latest;
    }

    /// <summary>
    /// Has no body, so calling it has no effect.
    /// </summary>
    public static void Reserved(int first, int second, string mode)
    {
    }

    public static void DeleteSearch(int searchId, int accountId)
    {
        try
        {
            bool isClosed = SharedConnection.State == System.Data.ConnectionState.Closed;
            if (isClosed)
            {
                SharedConnection.Open();
            }
            using (var context = new AppDataContext(SharedConnection))
            {
                var table = context.GetSalesNavigatorSearches();
                // Both id and account must match; when nothing matches, nothing is deleted and no
                // error is reported.
                IQueryable<SalesNavigatorSearch> matches = table.Where(x => x.SalesNavigatorSearchID == searchId && x.AccountId == accountId);
                context.GetSalesNavigatorSearches().DeleteAllOnSubmit(matches);
                context.SubmitChanges();
            }
        }
        catch (Exception)
        {
        }
        finally
        {
            SharedConnection.Close();
        }
    }

    /// <summary>
    /// Runs the table query through AccountData.LoadDataTable with a second table argument and logs
    /// any exception.
    /// </summary>
    public static void RunStartupCommand()
    {
        string query = StringTable.Lookup(-61977820);
        try
        {
            AccountData.LoadDataTable(query, StringTable.Lookup(-61978426));
        }
        catch (Exception ex)
        {
            new ErrorLogger(ex, string.Empty);
        }
    }
}
