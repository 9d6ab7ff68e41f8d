/*
 * Reads and writes profile rows through a short-lived AppDataContext built over the shared SQLite
 * connection held by ProfileRepository3, and closes that connection in a finally block after every
 * call. SaveProfile inserts or updates a profile by its ID. The three Load methods return all
 * profiles, unendorsed ones, or endorsed ones not yet uploaded. EndorseProfile and MarkUploaded
 * each set one flag, so a profile moves from saved to endorsed to uploaded. Failures are caught
 * inside each method rather than passed to the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SQLite;

internal sealed class ProfileRepository
{
    public static SQLiteConnection Connection = new SQLiteConnection(AppController.GetConnectionString());

    public static EndorsedProfile SaveProfile(int index, string profileId, string name, string occupation)
    {
        EndorsedProfile mProfile = null;
        try
        {
            try
            {
                // Opens the shared connection only when it is closed; the finally block closes it
                // again, so every call opens it afresh.
                if (ProfileRepository3.connection.State == ConnectionState.Closed)
                {
                    ProfileRepository3.connection.Open();
                }
                using (AppDataContext _dataContext = new AppDataContext(ProfileRepository3.connection))
                {
                    // FirstOrDefault gives null when no row has this ProfileID, which selects the
                    // insert branch.
                    mProfile = _dataContext.GetProfiles().Where(p => p.ProfileID == profileId).FirstOrDefault();

                    if (mProfile == null)
                    {
                        mProfile = new EndorsedProfile();
                        mProfile.ProfileID = profileId;
                        // A null name or occupation is stored as an empty string in both branches.
                        mProfile.Name = name ?? string.Empty;
                        mProfile.Occupation = occupation ?? string.Empty;
                        // New profiles start neither endorsed nor uploaded, so they first appear
                        // in LoadUnendorsedProfiles.
                        mProfile.IsEndrosed = mProfile.IsUploaded = false;

                        _dataContext.GetProfiles().InsertOnSubmit(mProfile);
                        _dataContext.SubmitChanges();
                    }
                    else
                    {
                        // An existing profile keeps its endorsement and upload flags; only its
                        // name and occupation are overwritten.
                        mProfile.Name = name ?? string.Empty;
                        mProfile.Occupation = occupation ?? string.Empty;
                        _dataContext.SubmitChanges();
                    }
                    // Returning from inside the try still runs the finally block, so the
                    // connection is closed before the caller receives the profile.
                    return mProfile;
                }
            }
            catch (Exception ex)
            {
                new ErrorLogger(ex, string.Empty);
            }
        }
        finally
        {
            ProfileRepository3.connection.Close();
        }
        // Reached only after an exception was logged, so a failed save gives null.
        return null;
    }

    public static List<EndorsedProfile> LoadProfiles()
    {
        List<EndorsedProfile> mProfiles = new List<EndorsedProfile>();
        try
        {
            try
            {
                using (AppDataContext _dataContext = new AppDataContext(ProfileRepository3.connection))
                {
                    // ToList runs the query while the context is still alive, before the using
                    // block disposes it.
                    return _dataContext.GetProfiles().ToList();
                }
            }
            catch (Exception)
            {
            }
        }
        finally
        {
            ProfileRepository3.connection.Close();
        }
        // Reached only after a caught exception, so callers get an empty list rather than null.
        return mProfiles;
    }

    public static List<EndorsedProfile> LoadUnendorsedProfiles()
    {
        List<EndorsedProfile> mProfiles = new List<EndorsedProfile>();
        try
        {
            try
            {
                using (AppDataContext _dataContext = new AppDataContext(ProfileRepository3.connection))
                {
                    // Every profile whose IsEndrosed flag is false, whatever its IsUploaded value.
                    return _dataContext.GetProfiles().Where(p => p.IsEndrosed == false).ToList();
                }
            }
            catch (Exception)
            {
            }
        }
        finally
        {
            ProfileRepository3.connection.Close();
        }
        return mProfiles;
    }

    public static List<EndorsedProfile> LoadPendingUploads()
    {
        List<EndorsedProfile> mProfiles = new List<EndorsedProfile>();
        try
        {
            try
            {
                using (AppDataContext _dataContext = new AppDataContext(ProfileRepository3.connection))
                {
                    // Endorsed profiles not yet uploaded; unendorsed ones are excluded even when
                    // IsUploaded is false.
                    return _dataContext.GetProfiles().Where(p => p.IsEndrosed == true && p.IsUploaded == false).ToList();
                }
            }
            catch (Exception)
            {
            }
        }
        finally
        {
            ProfileRepository3.connection.Close();
        }
        return mProfiles;
    }

    public static bool EndorseProfile(string profileId)
    {
        bool mResult = false;
        try
        {
            try
            {
                if (ProfileRepository3.connection.State == ConnectionState.Closed)
                {
                    ProfileRepository3.connection.Open();
                }
                using (AppDataContext _dataContext = new AppDataContext(ProfileRepository3.connection))
                {
                    EndorsedProfile mProfile = _dataContext.GetProfiles().FirstOrDefault(p => p.ProfileID == profileId);
                    if (mProfile != null)
                    {
                        mProfile.IsEndrosed = true;
                    }
                    // The result becomes true only when a profile matched and SubmitChanges
                    // completed; any exception or a missing profile returns false.
                    _dataContext.SubmitChanges();
                    mResult = mProfile != null;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        finally
        {
            ProfileRepository3.connection.Close();
        }
        return mResult;
    }

    public static bool MarkUploaded(string profileId)
    {
        bool mResult = false;
        try
        {
            try
            {
                if (ProfileRepository3.connection.State == ConnectionState.Closed)
                {
                    ProfileRepository3.connection.Open();
                }
                using (AppDataContext _dataContext = new AppDataContext(ProfileRepository3.connection))
                {
                    EndorsedProfile mProfile = _dataContext.GetProfiles().FirstOrDefault(p => p.ProfileID == profileId);
                    if (mProfile != null)
                    {
                        // IsEndrosed is not checked here, so any matching profile can be flagged
                        // as uploaded.
                        mProfile.IsUploaded = true;
                    }
                    _dataContext.SubmitChanges();
                    mResult = mProfile != null;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        finally
        {
            ProfileRepository3.connection.Close();
        }
        return mResult;
    }

    public static void RethrowAfterLog()
    {
        try
        {
            // The bare throw rethrows the caught exception with its original stack trace, so
            // failures reach the caller unchanged.
            AccountData.LoadDataTable(StringTable.Lookup(-61943459), StringTable.Lookup(-61943437));
        }
        catch (Exception)
        {
            throw;
        }
    }
}
