/*
 * Keeps the profiles to leave out as ExcludedProfile rows, one per profile URL or id. Excluding a
 * profile that is already listed changes nothing, so the workers can pass the same profiles again
 * on every cycle (the stored list, the sheet's exclusion column) without piling up rows. Every
 * method opens AppController.Database if it is closed, works through a short-lived AppDataContext
 * and closes the connection in its finally block. Failures are logged and give null or an empty
 * list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

internal sealed class ProfileTracker
{
    public static List<ExcludedProfile> GetExcludedProfiles()
    {
        try
        {
            if (AppController.Database.State == ConnectionState.Closed) AppController.Database.Open();
            using (AppDataContext db = new AppDataContext(AppController.Database))
            {
                return db.GetTable<ExcludedProfile>().ToList();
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
        return new List<ExcludedProfile>();
    }

    public static void ExcludeProfile(string profileUrl)
    {
        ExcludeProfile(new List<ExcludedProfile> { new ExcludedProfile { ProfileURL = profileUrl } });
    }

    /// <summary>
    /// Adds a row for each profile URL not listed yet; the RecordID of the given objects is not
    /// used.
    /// </summary>
    public static void ExcludeProfile(List<ExcludedProfile> profiles)
    {
        try
        {
            if (AppController.Database.State == ConnectionState.Closed) AppController.Database.Open();
            using (AppDataContext db = new AppDataContext(AppController.Database))
            {
                List<string> listed = db.GetTable<ExcludedProfile>().ToList().Select(x => x.ProfileURL).ToList();
                foreach (ExcludedProfile profile in profiles)
                {
                    if (!listed.Contains(profile.ProfileURL))
                    {
                        listed.Add(profile.ProfileURL);
                        db.GetTable<ExcludedProfile>().InsertOnSubmit(new ExcludedProfile { ProfileURL = profile.ProfileURL });
                    }
                }
                db.SubmitChanges();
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
    }

    /// <summary>
    /// Null when the profile is not listed.
    /// </summary>
    public static ExcludedProfile FindExcludedProfile(string profileUrl)
    {
        try
        {
            if (AppController.Database.State == ConnectionState.Closed) AppController.Database.Open();
            using (AppDataContext db = new AppDataContext(AppController.Database))
            {
                return db.GetTable<ExcludedProfile>().FirstOrDefault(x => x.ProfileURL == profileUrl);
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
