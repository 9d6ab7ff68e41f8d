/*
 * Stores and reads profile records, each holding a profile id, a name, a project address and a
 * follow-up duration with its type, through a data context over the shared AppController.Database
 * connection. Each profile method opens that connection if it is closed and closes it again in a
 * finally block, so it is never left open after a call. Other methods prepare settings and fill
 * lookup tables over the keyword repository connection, falling back to an alternative query when
 * the preferred one fails.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.Linq;

internal sealed class ProfileDatabase
{
	/// <summary>
	/// Built once from AppController's connection string when the class is first used.
	/// </summary>
	public static SQLiteConnection ProfileDbConnection = new SQLiteConnection(AppController.GetConnectionString());

	/// <summary>
	/// Looks up the record by profile id. A new record gets all five values, while an existing one
	/// only has Duration and DurationType updated, so its name and project address stay as first
	/// stored. Errors are logged, and 0 is returned in every case.
	/// </summary>
	public static int UpsertProfile(string profileId, string name, string projectUrl, int duration, int durationType)
	{
		ProfileRecord2 profileRecord = null;
		try
		{
			if (AppController.Database.State == ConnectionState.Closed)
			{
				AppController.Database.Open();
			}
			using (AppDataContext dataContext = new AppDataContext(AppController.Database))
			{
				profileRecord = dataContext.GetProjectDurations().Where((ProfileRecord2 record) => record.ProfileID == profileId).FirstOrDefault<ProfileRecord2>();
				if (profileRecord == null)
				{
					profileRecord = new ProfileRecord2();
					profileRecord.Name = name;
					profileRecord.ProfileID = profileId;
					profileRecord.ProjectURL = projectUrl;
					profileRecord.Duration = duration;
					profileRecord.DurationType = durationType;
					dataContext.GetProjectDurations().InsertOnSubmit(profileRecord);
					dataContext.SubmitChanges();
				}
				else
				{
					profileRecord.Duration = duration;
					profileRecord.DurationType = durationType;
					dataContext.SubmitChanges();
				}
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
		return 0;
	}

	/// <summary>
	/// Updates only the first record whose ProjectURL matches, and writes nothing when none
	/// matches. Errors are logged, and the method always returns 0.
	/// </summary>
	public static int UpdateDurationByProjectUrl(string projectUrl, int duration, int durationType)
	{
		ProfileRecord2 profileRecord = null;
		try
		{
			if (AppController.Database.State == ConnectionState.Closed)
			{
				AppController.Database.Open();
			}
			using (AppDataContext dataContext = new AppDataContext(AppController.Database))
			{
				profileRecord = dataContext.GetProjectDurations().Where((ProfileRecord2 record) => record.ProjectURL == projectUrl).FirstOrDefault<ProfileRecord2>();
				if (profileRecord != null)
				{
					profileRecord.Duration = duration;
					profileRecord.DurationType = durationType;
					dataContext.SubmitChanges();
				}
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
		return 0;
	}

	/// <summary>
	/// Returns null both when no record matches and when any error occurs, since exceptions are
	/// swallowed without logging.
	/// </summary>
	public static ProfileRecord2 FindByProfileId(string profileId)
	{
		ProfileRecord2 profileRecord = null;
		try
		{
			if (AppController.Database.State == ConnectionState.Closed)
			{
				AppController.Database.Open();
			}
			using (AppDataContext dataContext = new AppDataContext(AppController.Database))
			{
				profileRecord = dataContext.GetProjectDurations().Where((ProfileRecord2 record) => record.ProfileID == profileId).FirstOrDefault<ProfileRecord2>();
			}
		}
		catch (Exception)
		{
		}
		finally
		{
			AppController.Database.Close();
		}
		return profileRecord;
	}

	/// <summary>
	/// Unlike the other queries, this method neither opens nor closes the connection itself. On
	/// error it logs and returns null rather than an empty list.
	/// </summary>
	public static List<ProfileRecord2> GetAllProfiles()
	{
		try
		{
			using (AppDataContext dataContext = new AppDataContext(AppController.Database))
			{
				return dataContext.GetProjectDurations().ToList<ProfileRecord2>();
			}
		}
		catch (Exception ex)
		{
			new ErrorLogger(ex, string.Empty);
		}
		return null;
	}

	/// <summary>
	/// Loads a data table and sets two variables to the same lookup value. Any failure is silently
	/// ignored, so the steps that ran before the failure stay in effect.
	/// </summary>
	public static void EnsureSchema()
	{
		try
		{
			AccountData.LoadDataTable(StringTable.Lookup(-61959351), StringTable.Lookup(-61959404));
			VariableStore.UpsertVariable(StringTable.Lookup(-61960101), StringTable.Lookup(-61947190));
			VariableStore.UpsertVariable(StringTable.Lookup(-61960171), StringTable.Lookup(-61947190));
		}
		catch (Exception)
		{
		}
	}

	/// <summary>
	/// Fills one table from a first query, then adds rows from a second query. If the second query
	/// fails, a third query is used in its place. The connection is opened if closed and is not
	/// closed here, and errors are only written to the console.
	/// </summary>
	public static void FillLegacyLookupTables()
	{
		try
		{
			if (KeywordRepository.Connection.State == ConnectionState.Closed)
			{
				KeywordRepository.Connection.Open();
			}
			using (AppDataContext dataContext = new AppDataContext(KeywordRepository.Connection))
			{
				SQLiteDataAdapter sqliteDataAdapter = new SQLiteDataAdapter(StringTable.Lookup(-61959721), KeywordRepository.Connection);
				DataTable dataTable = new DataTable();
				sqliteDataAdapter.Fill(dataTable);
				try
				{
					sqliteDataAdapter = new SQLiteDataAdapter(StringTable.Lookup(-61959899), KeywordRepository.Connection);
					sqliteDataAdapter.Fill(dataTable);
				}
				catch
				{
					sqliteDataAdapter = new SQLiteDataAdapter(StringTable.Lookup(-61956377), KeywordRepository.Connection);
					sqliteDataAdapter.Fill(dataTable);
				}
			}
		}
		catch (Exception ex)
		{
			Console.Write(ex.Message);
		}
	}

	/// <summary>
	/// Follows the same sequence as FillLegacyLookupTables, with a different second query and its
	/// own fallback.
	/// </summary>
	public static void FillLookupTables()
	{
		try
		{
			if (KeywordRepository.Connection.State == ConnectionState.Closed)
			{
				KeywordRepository.Connection.Open();
			}
			using (AppDataContext dataContext = new AppDataContext(KeywordRepository.Connection))
			{
				SQLiteDataAdapter sqliteDataAdapter = new SQLiteDataAdapter(StringTable.Lookup(-61959721), KeywordRepository.Connection);
				DataTable dataTable = new DataTable();
				sqliteDataAdapter.Fill(dataTable);
				try
				{
					sqliteDataAdapter = new SQLiteDataAdapter(StringTable.Lookup(-61959755), KeywordRepository.Connection);
					sqliteDataAdapter.Fill(dataTable);
				}
				catch
				{
					sqliteDataAdapter = new SQLiteDataAdapter(StringTable.Lookup(-61959857), KeywordRepository.Connection);
					sqliteDataAdapter.Fill(dataTable);
				}
			}
		}
		catch (Exception ex)
		{
			Console.Write(ex.Message);
		}
	}
}
