/*
 * Finds the stored search page (a TblSalesNavigatorSearchURLs row) for a search URL, so the
 * profiles collected from that page can be linked to its URLID. The connection is opened if it is
 * closed and closed again in the finally block; a failure is logged and gives null.
 */
using System;
using System.Data;
using System.Linq;

internal sealed class PageCache
{
    /// <summary>
    /// The first row whose URL equals url exactly, or null when there is none.
    /// </summary>
    public static TblSalesNavigatorSearchURLs GetPageByUrl(string url)
    {
        try
        {
            if (AppController.Database.State == ConnectionState.Closed) AppController.Database.Open();
            using (AppDataContext db = new AppDataContext(AppController.Database))
            {
                return db.GetTable<TblSalesNavigatorSearchURLs>().FirstOrDefault(x => x.URL == url);
            }
        }
        catch (Exception ex)
        {
            new ErrorLogger(ex, string.Empty);
        }
        finally
        {
            AppController.Database.Close();
        }
        return null;
    }
}
