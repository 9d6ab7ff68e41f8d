/*
 * Reads and writes contact profiles through one static SQLite connection shared by every method,
 * wrapping it in a fresh AppDataContext per call. AddOrUpdateProfile inserts a profile or renames
 * an existing one, GetAllProfiles and GetUnsentProfiles list rows, and MarkMessageSent flags a
 * profile as messaged. Each method closes the shared connection in its finally block, so it is
 * closed after every call, and the write methods reopen it on entry. Failures are caught inside
 * each method instead of being thrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;

internal sealed class ProfileRepository3
{
    public ProfileRepository3()
    {
    }

    /// <summary>
    /// Created once from AppController's connection string and shared by all methods, each of which
    /// closes it when done.
    /// </summary>
    public static SQLiteConnection connection = new SQLiteConnection(AppController.GetConnectionString());

    public static Profile AddOrUpdateProfile(int accountId, string profileId, string name, string title)
    {
        Profile result;
        try
        {
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }
            using (AppDataContext context = new AppDataContext(connection))
            {
                // Matches on the string ProfileID; if several rows match, only the first is used.
                Profile profile = context.Contacts().Where(x => x.ProfileID == profileId).FirstOrDefault<Profile>();
                if (profile == null)
                {
                    // A new profile starts enabled, not completed and not yet messaged, and is
                    // stamped with the current time in ConnectionAutomation.DateFormat.
                    profile = new Profile
                    {
                        AccountID = accountId,
                        ProfileID = profileId,
                        Name = (name ?? string.Empty),
                        Title = (title ?? string.Empty),
                        IsEnable = true,
						AddedDate = DateTime.Now.ToString(ConnectionAutomation.DateFormat),
                        IsCompleted = false,
                        IsMessageSent = false
                    };
                    context.Contacts().InsertOnSubmit(profile);
                    context.SubmitChanges();
                }
                else
                {
                    // An existing profile only has its name and title replaced, with null inputs
                    // stored as empty strings; its AccountID is left as it was.
                    profile.Name = (name ?? string.Empty);
                    profile.Title = (title ?? string.Empty);
					context.SubmitChanges();
                }
                result = profile;
                return result;
			}
        }
        catch (Exception ex)
        {
            // The error is logged and the method falls through to return null.
            new ErrorLogger(ex, string.Empty);
        }
        finally
        {
            connection.Close();
        }
        result = null;
        return result;
    }

    public static List<Profile> GetAllProfiles(int accountId)
    {
        List<Profile> result = new List<Profile>();
        List<Profile> result2;
        try
        {
            using (AppDataContext context = new AppDataContext(connection))
            {
				// Returns every row of the profile table as a list; on any exception the empty
				// list created above is returned instead.
				result2 = context.Contacts().ToList<Profile>();
				return result2;
			}
		}
        catch (Exception)
        {
        }
        finally
        {
            connection.Close();
        }
        result2 = result;
        return result2;
    }

    public static List<Profile> GetUnsentProfiles(int accountId)
    {
        List<Profile> result = new List<Profile>();
        List<Profile> result2;
        try
        {
            using (AppDataContext context = new AppDataContext(connection))
            {
                // Only rows with IsMessageSent false are returned, such as profiles added by
                // AddOrUpdateProfile that MarkMessageSent has not yet flagged.
                result2 = (from x in context.Contacts()
					where x.IsMessageSent == false
					select x).ToList<Profile>();
				return result2;
			}
		}
        catch (Exception)
        {
        }
        finally
        {
            connection.Close();
        }
        result2 = result;
        return result2;
    }

    public static bool MarkMessageSent(string profileId)
    {
        bool result = false;
        try
        {
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }
            using (AppDataContext context = new AppDataContext(connection))
            {
                // If no row matches, nothing is changed but the method still reports true.
                Profile profile = context.Contacts().FirstOrDefault(x => x.ProfileID == profileId);
                if (profile != null)
                {
                    profile.IsMessageSent = true;
                }
                context.SubmitChanges();
                result = true;
            }
        }
        catch (Exception ex)
        {
            // Errors here are shown to the user in a message box instead of being logged.
            MessageBox.Show(ex.Message);
        }
        finally
        {
            connection.Close();
        }
        return result;
    }

    public static void LogActivity()
    {
        try
        {
            // Any exception from this call is swallowed.
            AccountData.LoadDataTable(StringTable.Lookup(-61942997), StringTable.Lookup(-61943591));
        }
        catch (Exception ex)
        {
        }
	}
}
