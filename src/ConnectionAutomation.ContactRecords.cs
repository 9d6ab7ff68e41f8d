/*
 * Reads and updates prospect records through short-lived AppDataContext instances, one per call.
 * Proposal rows (Profiles) go through AppController.Database, which is closed again in a finally
 * block. Crawled contact rows (CrawledEmails) are mostly read and written through
 * AccountData.Connection, which is opened on demand and left open. MarkMessagingProcessed and
 * MarkConnected reach CrawledEmails through AppController.Database instead. Exceptions are caught
 * and logged, so callers see only a false, null or unchanged result, and a small family of
 * schema-update methods runs looked-up SQL and records each run as a variable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;

internal sealed partial class ConnectionAutomation
{
	/// <summary>
	/// Returns true whenever the save completes, even if no row matches profileID; false means an
	/// exception was logged.
	/// </summary>
	public static bool SetProfileNotified(int profileID)
	{
		bool result = false;
		try
		{
			if (AppController.Database.State == ConnectionState.Closed)
			{
				AppController.Database.Open();
			}
			using (AppDataContext appDataContext = new AppDataContext(AppController.Database))
			{
				ProposalRecord profile = appDataContext.ProposalRecords().FirstOrDefault((ProposalRecord x) => x.ProfileID == profileID);
				if (profile != null)
				{
					profile.IsNotified = true;
				}
				appDataContext.SubmitChanges();
				result = true;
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
		return result;
	}

	/// <summary>
	/// Returns true only when a matching row existed and was not already marked sent, so a second
	/// call for the same profile returns false and keeps the first ProposalDate.
	/// </summary>
	public static bool MarkMessageSent(int profileID, int sortingOrder)
	{
		bool result = false;
		try
		{
			if (AppController.Database.State == ConnectionState.Closed)
			{
				AppController.Database.Open();
			}
			using (AppDataContext appDataContext = new AppDataContext(AppController.Database))
			{
				ProposalRecord profile = appDataContext.ProposalRecords().FirstOrDefault((ProposalRecord x) => x.ProfileID == profileID);
				if (profile != null && !profile.IsMessageSent)
				{
					profile.IsMessageSent = true;
					profile.ProposalDate = DateTime.Now.ToString(ConnectionAutomation.DateFormat);
					appDataContext.SubmitChanges();
					result = true;
				}
			}
			// Runs whether or not the row was updated; a negative sortingOrder skips it.
			if (sortingOrder >= 0)
			{
				DbConnectionCloser.CloseConnection(profileID, sortingOrder);
			}
		}
		catch (Exception ex)
		{
			new ErrorLogger(ex, string.Empty);
		}
		finally
		{
			// Closes AppController.Database after DbConnectionCloser has run, so that call sees
			// the connection still in the state left by the update.
			AppController.Database.Close();
		}
		return result;
	}

	/// <summary>
	/// Returns the updated existing row or the newly inserted one; null means an exception was
	/// logged. AccountData.Connection is left open afterwards.
	/// </summary>
	public static Profile3 UpsertProfile(string profileID, string profileName, string profileLocation)
	{
		Profile3 crawledEmail = null;
		try
		{
			if (AccountData.Connection.State == ConnectionState.Closed)
			{
				AccountData.Connection.Open();
			}
			using (AppDataContext appDataContext = new AppDataContext(AccountData.Connection))
			{
				Profile3 crawledEmail2 = appDataContext.CrawledEmails.Where((Profile3 x) => x.ProfileID == profileID).FirstOrDefault<Profile3>();
				if (crawledEmail2 != null)
				{
					crawledEmail2.Name = profileName;
					crawledEmail2.Location = profileLocation;
					appDataContext.SubmitChanges();
					crawledEmail = crawledEmail2;
				}
				else
				{
					crawledEmail2 = new Profile3();
					crawledEmail2.ProfileID = profileID;
					crawledEmail2.Name = profileName;
					crawledEmail2.Location = profileLocation;
					// With profile details to be fetched, new rows start with null Emails and
					// Phones, so GetProfilesWithoutEmails selects them; otherwise they start empty.
					crawledEmail2.Emails = (AppController.Settings.FetchProfileDetails ? null : string.Empty);
					crawledEmail2.Phones = (AppController.Settings.FetchProfileDetails ? null : string.Empty);
					// Assigns false to IsConnected and then uses that value for
					// IsMessagingProcessed, so both flags start false.
					crawledEmail2.IsMessagingProcessed = (crawledEmail2.IsConnected = false);
					appDataContext.CrawledEmails.InsertOnSubmit(crawledEmail2);
					appDataContext.SubmitChanges();
					crawledEmail = crawledEmail2;
				}
			}
		}
		catch (Exception ex)
		{
			new ErrorLogger(ex, string.Empty);
		}
		return crawledEmail;
	}

	/// <summary>
	/// Returns null instead of an empty list when the query throws, so callers must check for null.
	/// </summary>
	public static List<Profile3> GetAllProfiles()
	{
		List<Profile3> result = null;
		try
		{
			if (AccountData.Connection.State == ConnectionState.Closed)
			{
				AccountData.Connection.Open();
			}
			using (AppDataContext appDataContext = new AppDataContext(AccountData.Connection))
			{
				result = appDataContext.CrawledEmails.ToList<Profile3>();
			}
		}
		catch (Exception ex)
		{
			new ErrorLogger(ex, string.Empty);
		}
		return result;
	}

	/// <summary>
	/// Returns null for a null or empty id without touching the database.
	/// </summary>
	public static Profile3 GetOrCreateProfile(string profileID)
	{
		Profile3 result = null;
		try
		{
			if (string.IsNullOrEmpty(profileID))
			{
				result = null;
			}
			else
			{
				if (AccountData.Connection.State == ConnectionState.Closed)
				{
					AccountData.Connection.Open();
				}
				using (AppDataContext appDataContext = new AppDataContext(AccountData.Connection))
				{
					Profile3 crawledEmail = appDataContext.CrawledEmails.Where((Profile3 x) => x.ProfileID == profileID).FirstOrDefault<Profile3>();
					if (crawledEmail == null)
					{
						// Builds an unsaved record when none exists; nothing is inserted, so the
						// caller must save it (for example through UpsertProfile) to persist it.
						result = new Profile3
						{
							ProfileID = profileID,
							Name = string.Empty
						};
					}
					else
					{
						result = crawledEmail;
					}
				}
			}
		}
		catch (Exception ex)
		{
			new ErrorLogger(ex, string.Empty);
		}
		return result;
	}

	/// <summary>
	/// Matches only rows whose Emails is null; an empty string, as written by UpdateContactDetails
	/// or by UpsertProfile when details are not fetched, excludes the row.
	/// </summary>
	public static List<Profile3> GetProfilesWithoutEmails()
	{
		List<Profile3> result = null;
		try
		{
			if (AccountData.Connection.State == ConnectionState.Closed)
			{
				AccountData.Connection.Open();
			}
			using (AppDataContext appDataContext = new AppDataContext(AccountData.Connection))
			{
				result = appDataContext.CrawledEmails.Where((Profile3 x) => x.Emails == null).ToList<Profile3>();
			}
		}
		catch (Exception ex)
		{
			new ErrorLogger(ex, string.Empty);
		}
		return result;
	}

	public static void UpdateContactDetails(string profileID, string emails, string phones)
	{
		try
		{
			// Removes one trailing character when emails ends with the looked-up suffix. For a
			// three-character string ending in that suffix, only the first two characters are
			// kept.
			if (!string.IsNullOrEmpty(emails) && emails.EndsWith(StringTable.Lookup(-61942316)))
			{
				emails = emails.Substring(0, emails.Length - 1);
			}
			if (AccountData.Connection.State == ConnectionState.Closed)
			{
				AccountData.Connection.Open();
			}
			using (AppDataContext appDataContext = new AppDataContext(AccountData.Connection))
			{
				Profile3 crawledEmail = appDataContext.CrawledEmails.Where((Profile3 x) => x.ProfileID == profileID).FirstOrDefault<Profile3>();
				if (crawledEmail != null)
				{
					// Null or empty input is stored as an empty string, never null. This marks the
					// row as handled and keeps it out of GetProfilesWithoutEmails.
					if (!string.IsNullOrEmpty(emails))
					{
						crawledEmail.Emails = emails;
					}
					else
					{
						crawledEmail.Emails = string.Empty;
					}
					if (!string.IsNullOrEmpty(phones))
					{
						crawledEmail.Phones = phones;
					}
					else
					{
						crawledEmail.Phones = string.Empty;
					}
					appDataContext.SubmitChanges();
				}
			}
		}
		catch (Exception ex)
		{
			new ErrorLogger(ex, string.Empty);
		}
	}

	/// <summary>
	/// Silently does nothing when no row has this profileID.
	/// </summary>
	public static void SetMessagingId(string profileID, string MessagingID)
	{
		try
		{
			if (AccountData.Connection.State == ConnectionState.Closed)
			{
				AccountData.Connection.Open();
			}
			using (AppDataContext appDataContext = new AppDataContext(AccountData.Connection))
			{
				Profile3 crawledEmail = appDataContext.CrawledEmails.Where((Profile3 x) => x.ProfileID == profileID).FirstOrDefault<Profile3>();
				if (crawledEmail != null)
				{
					crawledEmail.MessagingID = MessagingID;
					appDataContext.SubmitChanges();
				}
			}
		}
		catch (Exception ex)
		{
			new ErrorLogger(ex, string.Empty);
		}
	}

	/// <summary>
	/// Compares against false explicitly, so the condition is sent to the query as a plain
	/// equality.
	/// </summary>
	public static List<Profile3> GetUnprocessedProfiles()
	{
		List<Profile3> result = null;
		try
		{
			if (AccountData.Connection.State == ConnectionState.Closed)
			{
				AccountData.Connection.Open();
			}
			using (AppDataContext appDataContext = new AppDataContext(AccountData.Connection))
			{
				result = appDataContext.CrawledEmails.Where((Profile3 x) => x.IsMessagingProcessed == false).ToList<Profile3>();
			}
		}
		catch (Exception ex)
		{
			new ErrorLogger(ex, string.Empty);
		}
		return result;
	}

	/// <summary>
	/// Writes through AppController.Database rather than AccountData.Connection and closes it
	/// afterwards. It returns true even when no row matched.
	/// </summary>
	public static bool MarkMessagingProcessed(string profileID)
	{
		bool result = false;
		try
		{
			if (AppController.Database.State == ConnectionState.Closed)
			{
				AppController.Database.Open();
			}
			using (AppDataContext appDataContext = new AppDataContext(AppController.Database))
			{
				Profile3 crawledEmail = appDataContext.CrawledEmails.FirstOrDefault((Profile3 x) => x.ProfileID == profileID);
				if (crawledEmail != null)
				{
					crawledEmail.IsMessagingProcessed = true;
				}
				appDataContext.SubmitChanges();
				result = true;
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
		return result;
	}

	/// <summary>
	/// An empty id returns false before any connection is opened. Otherwise it behaves like
	/// MarkMessagingProcessed but sets IsConnected.
	/// </summary>
	public static bool MarkConnected(string profileID)
	{
		if (string.IsNullOrEmpty(profileID))
		{
			return false;
		}
		bool result = false;
		try
		{
			if (AppController.Database.State == ConnectionState.Closed)
			{
				AppController.Database.Open();
			}
			using (AppDataContext appDataContext = new AppDataContext(AppController.Database))
			{
				Profile3 profile = appDataContext.CrawledEmails.FirstOrDefault((Profile3 x) => x.ProfileID == profileID);
				if (profile != null)
				{
					profile.IsConnected = true;
				}
				appDataContext.SubmitChanges();
				result = true;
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
		return result;
	}

	/// <summary>
	/// Each numbered wrapper passes one fixed pair of keys: the SQL command to run and the variable
	/// name to record for it.
	/// </summary>
	public static void ApplySchemaUpdateOne()
	{
		ApplySchemaUpdate(-61954150, -61954298);
	}

	public static void ApplySchemaUpdateTwo()
	{
		ApplySchemaUpdate(-61954257, -61954928);
	}

	public static void ApplySchemaUpdateThree()
	{
		ApplySchemaUpdate(-61954886, -61954965);
	}

	public static void ApplySchemaUpdateFour()
	{
		ApplySchemaUpdate(-61955019, -61954590);
	}

	public static void ApplySchemaUpdateFive()
	{
		ApplySchemaUpdate(-61954626, -61954706);
	}

	public static void ApplySchemaUpdateSix()
	{
		ApplySchemaUpdate(-61954765, -61955355);
	}

	private static void ApplySchemaUpdate(int commandKey, int variableKey)
	{
		try
		{
			if (AppController.Database.State == ConnectionState.Closed)
			{
				AppController.Database.Open();
			}
			using (AppDataContext appDataContext = new AppDataContext(AppController.Database))
			{
				// Fill is used to execute the looked-up statement; its result rows are discarded
				// with the table.
				SQLiteDataAdapter sqliteDataAdapter = new SQLiteDataAdapter(StringTable.Lookup(commandKey), AppController.Database);
				DataTable dataTable = new DataTable();
				sqliteDataAdapter.Fill(dataTable);
				// Runs only if the statement succeeded, so a failing command leaves its variable
				// unrecorded.
				VariableStore.UpsertVariable(StringTable.Lookup(variableKey), StringTable.Lookup(-61947190));
			}
		}
		catch (Exception ex)
		{
			// Unlike the other methods, failures go only to the console and not to ErrorLogger.
			// The connection is not closed here.
			Console.Write(ex.Message);
		}
	}
}
