/*
 * Reads the delay settings kept as Setting rows (tblSettings): each names a setting and holds its
 * lower bound in Time and its upper bound in TimeTo. The connection is opened if it is closed and
 * closed again in the finally block; a failure is logged and gives null.
 */
using System;
using System.Data;
using System.Linq;

internal sealed class SearchConfig
{
    /// <summary>
    /// The first row with this SettingName, or null when there is none.
    /// </summary>
    public static Setting GetSetting(string settingName)
    {
        try
        {
            if (AppController.Database.State == ConnectionState.Closed) AppController.Database.Open();
            using (AppDataContext db = new AppDataContext(AppController.Database))
            {
                return db.GetTable<Setting>().FirstOrDefault(x => x.SettingName == settingName);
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
