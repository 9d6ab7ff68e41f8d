/*
 * Reads, counts and flags prospect records through AppDataContext over shared static SQLite
 * connections, and keeps the proposal-processing settings as one XML string in VariableStore.
 * Every query method opens its connection only if it is closed and leaves it open. The Mark
 * methods always close AppController.Database in their finally blocks, so the next user of that
 * connection reopens it through the same Closed check. Failures are logged or printed and turned
 * into null, zero, empty or default results, never rethrown. The schema-update methods each add
 * one column and record a marker variable only when the ALTER succeeds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Linq;

internal sealed partial class ConnectionAutomation
{
	public static List<ProposalRecord> GetSubmittedNotUploaded (int AcountId)
	{
		try
		{
			// The connection is static and shared across calls, so it is opened only when closed
			// and is never closed here.
			if (AccountData.Connection.State == ConnectionState.Closed)
			{
				AccountData.Connection.Open();
			}
			using (AppDataContext db = new AppDataContext(AccountData.Connection))
			{
				// ToList runs the query while the context is still alive; returning the
				// unmaterialized query would leave it to run after the context is disposed.
				// Results are in ascending ProfileID order.
				var ProfileDetailsPersist = db.ProposalRecords().Where(x => x.IsSubmitted == true && x.IsUploaded == false).OrderBy(x=>x.ProfileID).ToList();

				return ProfileDetailsPersist;
			}
		}
		catch (Exception ex)
		{
			// After logging, control falls through to return null, so callers must check for null,
			// not for an empty list.
			ErrorLogger exp = new ErrorLogger(ex, "");
		}
		return null;
	}

	// get all proposals not yet uploaded to the server
	public static List<ProposalRecord> GetNotUploadedToServer ()
	{
		try
		{
			if (AccountData.Connection.State == ConnectionState.Closed)
			{
				AccountData.Connection.Open();
			}
			using (AppDataContext db = new AppDataContext(AccountData.Connection))
			{
				// IsUploadedtoServer is a separate flag from IsUploaded; its column is the one
				// added by RunSchemaUpdateNine and it is set by MarkUploadedToServer.
				var ProfileDetailsPersist = db.ProposalRecords().Where(x =>  x.IsUploadedtoServer == false).OrderBy(x=>x.ProfileID).ToList();

				return ProfileDetailsPersist;
			}
		}
		catch (Exception ex)
		{
			ErrorLogger exp = new ErrorLogger(ex, "");
		}
		return null;
	}


	public static List<ProposalRecord> GetRecentUnsentMessages (int AcountId)
	{
		try
		{
			if (AccountData.Connection.State == ConnectionState.Closed)
			{
				AccountData.Connection.Open();
			}
			using (AppDataContext db = new AppDataContext(AccountData.Connection))
			{
				// The parameter goes to Take, so it limits the row count. For example, 3 returns
				// the three submitted, unmessaged records with the highest ProfileIDs, and 0
				// returns an empty list.
				var ProfileDetailsPersist = db.ProposalRecords().Where(x => x.IsMessageSent == false && x.IsSubmitted==true).OrderByDescending(x => x.ProfileID).Take(AcountId).ToList();

				return ProfileDetailsPersist;
			}
		}
		catch (Exception ex)
		{
			ErrorLogger exp = new ErrorLogger(ex, "");
		}
		// Unlike the list getters above, a failure here yields an empty list rather than null.
		return new List<ProposalRecord>();
	}

	public static int CountSentSubmissions (int AcountId)
	{
		try
		{
			if (AccountData.Connection.State == ConnectionState.Closed)
			{
				AccountData.Connection.Open();
			}
			using (AppDataContext db = new AppDataContext(AccountData.Connection))
			{
				// A failure returns 0, which callers cannot tell apart from a real count of zero.
				return db.ProposalRecords().Where(x=>x.IsSubmitted==true && x.IsMessageSent==true).Count();
			}
		}
		catch (Exception ex)
		{
			ErrorLogger exp = new ErrorLogger(ex, "");
		}
		return 0;
	}

	public static int CountUnreplied (int AcountId)
	{
		try
		{
			if (AccountData.Connection.State == ConnectionState.Closed)
			{
				AccountData.Connection.Open();
			}
			using (AppDataContext db = new AppDataContext(AccountData.Connection))
			{
				// A record leaves this count once MarkReplied sets its IsReplied flag.
				var ProfileDetailsPersist = db.ProposalRecords().Where(x =>
					x.IsSubmitted == true && x.IsReplied == false).Count();
				return ProfileDetailsPersist;
			}
		}
		catch (Exception ex)
		{
			ErrorLogger exp = new ErrorLogger(ex, "");
		}
		return 0;
	}
	public static int CountSubmittedByFlag (int AcountId, bool check)
	{
		try
		{
			if (AccountData.Connection.State == ConnectionState.Closed)
			{
				AccountData.Connection.Open();
			}
			using (AppDataContext db = new AppDataContext(AccountData.Connection))
			{
				// With check true this counts submitted rows, and with false it counts unsubmitted
				// ones, so the two calls add up to every row in the set.
				return db.ProposalRecords().Where(x => x.IsSubmitted == check).Count();
			}
		}
		catch (Exception ex)
		{
			ErrorLogger exp = new ErrorLogger(ex, "");
		}
		return 0;
	}

	// get all profiles of an account
	public static List<ProfileTemplate> GetAccountProfiles (int ApplicationID)
	{
		try
		{
			if (AccountData.Connection.State == ConnectionState.Closed)
			{
				AccountData.Connection.Open();
			}
			using (AppDataContext db = new AppDataContext(AccountData.Connection))
			{
				// This reads the ProfileTemplates() set, not ProposalRecords(), filtered by AccountID and ordered with the
				// highest ProfileID first.
				return db.ProfileTemplates().Where(x => x.AccountID == ApplicationID).OrderByDescending(x=>x.ProfileID).ToList();
			}
		}
		catch (Exception ex)
		{
			ErrorLogger exp = new ErrorLogger(ex, "");
		}
		return null;
	}


	/// <summary>
	/// Parameters map onto differently named properties: blockedMessage goes to ClientMessage,
	/// blockedTemplate to ConnectionRequest, isExactDone to Consultation and isTimeDone to
	/// DontInterested. ClearLoginFlags runs before anything is built.
	/// </summary>
	public static void SaveProposalsProcessing (int ID, string template, string blockedMessage, string blockedTemplate, bool isExactDone, bool isTimeDone, int MinBids, bool SendMail, DateTime startDateForSave)
	{
		FlagStore.ClearLoginFlags();
		var proposalProcessing = new ProposalsProcessing
		{
			AccountID = ID,
			Template = template,
			ClientMessage = blockedMessage,
			ConnectionRequest = blockedTemplate,
			Consultation = isExactDone,
			DontInterested = isTimeDone,
			MinBids = MinBids,
			SendMail = SendMail,
			StartDate = startDateForSave
		};

		var allSettings = new XmlSerializer(typeof(ProposalsProcessing));
		// The empty namespace set and OmitXmlDeclaration together give a bare root element with no
		// xmlns attributes and no XML header line.
		var emptyNamepsaces = new XmlSerializerNamespaces(new[] { XmlQualifiedName.Empty });
		var settings = new XmlWriterSettings();
		settings.OmitXmlDeclaration = true;
		var serializeProposalProcessing = proposalProcessing;
		var serialized = string.Empty;
		using (var sw = new StringWriter())
		using (var writer = XmlWriter.Create(sw, settings))
		{
			allSettings.Serialize(writer, serializeProposalProcessing, emptyNamepsaces);
			serialized = sw.ToString();

			// The key is fixed, not per account, so saving for any account overwrites the previous
			// settings; AccountID is kept only inside the XML. LoadProposalsProcessing builds the
			// same key, so the two must change together.
			VariableStore.UpsertVariable("ProposalAccount" + APMFeatureNames.ProposalsProcessing.ToString(), serialized);
		}
	}

	public static ProposalsProcessing LoadProposalsProcessing()
	{
		try
		{
			// Any failure, in the lookup, the Value access or deserialization, lands in the catch,
			// so this method always returns a non-null ProposalsProcessing.
			var Proposls = VariableStore.GetVariableByName("ProposalAccount" + APMFeatureNames.ProposalsProcessing.ToString()).Value;
			if (!string.IsNullOrEmpty(Proposls))
			{
				var allSettings = new XmlSerializer(typeof(ProposalsProcessing));
				// The as cast yields null if the deserialized object is not a ProposalsProcessing.
				return allSettings.Deserialize(AppController.ToMemoryStream(Proposls)) as ProposalsProcessing;
			}
			else
			{
				// An empty or null stored string gives a ProposalsProcessing with its default
				// property values.
				return new ProposalsProcessing();
			}
		}
		catch (Exception ex)
		{
			return new ProposalsProcessing();
		}
	}

	// suggest query requests
	public static List<string> GetFirstColumnValues()
	{
		try
		{
			var Suggestion = new List<string>();
			SQLiteDataAdapter dataAdapter;
			// Only one column is selected, so ch[0] below is that text value. A NULL in the table
			// becomes an empty string through DBNull.ToString.
			dataAdapter = new SQLiteDataAdapter("Select text From Query", AccountData.Connection);
			DataTable dt = new DataTable();
			dataAdapter.Fill(dt);
			foreach (DataRow ch in dt.Rows)
			{
				Suggestion.Add(ch[0].ToString());
			}
			return Suggestion;
		}
		catch (Exception ex)
		{
			// Failure is logged and the method returns null, not an empty list.
			ErrorLogger exp = new ErrorLogger(ex, "");
		}
		return null;
	}

	public static void FillScratchTable()
	{
		try
		{
			SQLiteDataAdapter dataAdapter;
			dataAdapter = new SQLiteDataAdapter("Select * From Profile", AccountData.Connection);
			DataTable dt = new DataTable();
			DataTable WriteTable = new DataTable();
			dataAdapter.Fill(dt);
		}
		catch (Exception ex)
		{
			throw;
		}
	}

	// alter table #######################
	public static void RunSchemaUpdateOne()
	{
		// SQLite rejects adding a column that already exists. On later runs the ALTER throws, the
		// message goes to the console, and the marker variable is skipped because UpsertVariable
		// runs only after a successful Fill.
		try
		{
			// Schema updates use AppController.Database, a different static connection from the
			// AccountData.Connection used by the queries above.
			if (AppController.Database.State == ConnectionState.Closed)
			{
				AppController.Database.Open();
			}
			using (AppDataContext db = new AppDataContext(AppController.Database))
			{
				SQLiteDataAdapter dataAdapter;
				dataAdapter = new SQLiteDataAdapter("ALTER TABLE Account ADD ApplicationID integer DEFAULT (0);", AppController.Database);
				// Fill is used only to run the statement; the DataTable it fills is discarded.
				dataAdapter.Fill(new DataTable());
				VariableStore.UpsertVariable("AccountApplicationApply......", "true");
			}
		}
		catch (Exception ex)
		{
			Console.Write(ex.Message);
		}
	}
	public static void RunSchemaUpdateTwo()
	{
		try
		{
			if (AppController.Database.State == ConnectionState.Closed)
			{
				AppController.Database.Open();
			}
			using (AppDataContext db = new AppDataContext(AppController.Database))
			{
				SQLiteDataAdapter dataAdapter;
				// This follows the same pattern as RunSchemaUpdateOne for the Email column, with
				// its own marker key.
				dataAdapter = new SQLiteDataAdapter("ALTER TABLE Account ADD Email nVarChar(MAX) DEFAULT ('');", AppController.Database);
				dataAdapter.Fill(new DataTable());
				VariableStore.UpsertVariable("AccountApplicationEmailApply......", "true");
			}
		}
		catch (Exception ex)
		{
			Console.Write(ex.Message);
		}
	}

	public static void RunSchemaUpdateThree()
	{
		try
		{
			if (AppController.Database.State == ConnectionState.Closed)
			{
				AppController.Database.Open();
			}
			using (AppDataContext db = new AppDataContext(AppController.Database))
			{
				SQLiteDataAdapter dataAdapter;
				// This follows the same pattern for the Password column; the marker is written
				// only if the column was added now.
				dataAdapter = new SQLiteDataAdapter("ALTER TABLE Account ADD Password nVarChar(MAX) DEFAULT ('');", AppController.Database);
				dataAdapter.Fill(new DataTable());
				VariableStore.UpsertVariable("AccountApplicationPasswordApply......", "true");
			}
		}
		catch (Exception ex)
		{
			Console.Write(ex.Message);
		}
	}


	public static void RunSchemaUpdateFour()
	{
		try
		{
			if (AppController.Database.State == ConnectionState.Closed)
			{
				AppController.Database.Open();
			}
			using (AppDataContext db = new AppDataContext(AppController.Database))
			{
				SQLiteDataAdapter dataAdapter;
				// This follows the same pattern for the UserName column of Account.
				dataAdapter = new SQLiteDataAdapter("ALTER TABLE Account ADD UserName nVarChar(MAX) DEFAULT ('');", AppController.Database);
				dataAdapter.Fill(new DataTable());
				VariableStore.UpsertVariable("AccountApplicationUserNameApply......", "true");
			}
		}
		catch (Exception ex)
		{
			Console.Write(ex.Message);
		}
	}



	public static void RunSchemaUpdateFive()
	{
		try
		{
			if (AppController.Database.State == ConnectionState.Closed)
			{
				AppController.Database.Open();
			}
			using (AppDataContext db = new AppDataContext(AppController.Database))
			{
				SQLiteDataAdapter dataAdapter;
				// From here the updates target the Profile table. This one adds ApplicationID,
				// defaulting existing rows to 0.
				dataAdapter = new SQLiteDataAdapter("ALTER TABLE Profile ADD ApplicationID integer DEFAULT (0);", AppController.Database);
				dataAdapter.Fill(new DataTable());
				VariableStore.UpsertVariable("ProfileAccountApplicationApply......", "true");
			}
		}
		catch (Exception ex)
		{
			Console.Write(ex.Message);
		}
	}


	public static void RunSchemaUpdateSix()
	{
		try
		{
			if (AppController.Database.State == ConnectionState.Closed)
			{
				AppController.Database.Open();
			}
			using (AppDataContext db = new AppDataContext(AppController.Database))
			{
				SQLiteDataAdapter dataAdapter;
				// This adds Profile.Message, giving existing rows an empty-string default.
				dataAdapter = new SQLiteDataAdapter("ALTER TABLE Profile ADD Message nVarChar(MAX) DEFAULT ('');", AppController.Database);
				dataAdapter.Fill(new DataTable());
				VariableStore.UpsertVariable("ProfileAccountMessageApply......", "true");
			}
		}
		catch (Exception ex)
		{
			Console.Write(ex.Message);
		}
	}

	public static void RunSchemaUpdateSeven ()
	{
		try
		{
			// This update runs on KeywordRepository.Connection and records no marker variable, so
			// it executes its statements again on every call.
			if (KeywordRepository.Connection.State == ConnectionState.Closed)
			{
				KeywordRepository.Connection.Open();
			}
			using (AppDataContext db = new AppDataContext(KeywordRepository.Connection))
			{
				var dataAdapter = new SQLiteDataAdapter(
					"ALTER TABLE Profile ADD ClientMessage nVarChar(2000) DEFAULT NULL;", KeywordRepository.Connection);

				var dt = new DataTable();
				dataAdapter.Fill(dt);
				// The backfill runs only if the ALTER succeeded, because an exception from the
				// ALTER jumps straight to the outer catch.
				dataAdapter = new SQLiteDataAdapter(
					"UPDATE Profile SET ClientMessage = '' WHERE ClientMessage is NULL;", KeywordRepository.Connection);
				dataAdapter.Fill(dt);
			}
		}
		catch (Exception ex)
		{
			Console.Write(ex.Message);
		}
	}

	public static void RunSchemaUpdateEight ()
	{
		try
		{
			if (KeywordRepository.Connection.State == ConnectionState.Closed)
			{
				KeywordRepository.Connection.Open();
			}
			using (AppDataContext db = new AppDataContext(KeywordRepository.Connection))
			{
				// This adds the ConsultationConnects column. If it already exists the statement
				// throws and the ConsultationConnects backfill below is
				// skipped.
				var dataAdapter = new SQLiteDataAdapter(
					"ALTER TABLE Profile ADD ConsultationConnects integer DEFAULT NULL;", KeywordRepository.Connection);

				var dt = new DataTable();
				dataAdapter.Fill(dt);
				dataAdapter = new SQLiteDataAdapter(
					"UPDATE Profile SET ConsultationConnects = 0 WHERE ConsultationConnects is NULL;", KeywordRepository.Connection);
				dataAdapter.Fill(dt);
			}
		}
		catch (Exception ex)
		{
			Console.Write(ex.Message);
		}
	}


	public static void RunSchemaUpdateNine()
	{
		try
		{
			if (AppController.Database.State == ConnectionState.Closed)
			{
				AppController.Database.Open();
			}
			using (AppDataContext db = new AppDataContext(AppController.Database))
			{
				SQLiteDataAdapter dataAdapter;
				// This uses the explicit ADD COLUMN form. The added column backs the
				// IsUploadedtoServer flag read by GetNotUploadedToServer.
				dataAdapter = new SQLiteDataAdapter("ALTER TABLE Profile Add column IsUploadedtoServer integer DEFAULT(0);", AppController.Database);
				dataAdapter.Fill(new DataTable());
				VariableStore.UpsertVariable("ProfileIsUploadedtoServerApply......", "true");
			}
		}
		catch (Exception ex)
		{
			Console.Write(ex.Message);
		}
	}


	public static bool MarkUploaded(int Account)
	{
		bool chech = false;
		try
		{
			if (AppController.Database.State == ConnectionState.Closed)
			{
				AppController.Database.Open();
			}
			using (AppDataContext db = new AppDataContext(AppController.Database))
			{

				// Account is matched against ProfileID, and FirstOrDefault takes the first
				// matching record or null.
				var Update = db.ProposalRecords().Where(x => x.ProfileID == Account).FirstOrDefault();
				if (Update != null)
				{
					Update.IsUploaded = true;
				}
				// The result only says that no exception occurred. A ProfileID with no row still
				// returns true, and SubmitChanges then has nothing to write.
				db.SubmitChanges();
				chech = true;
			}
		}
		catch (Exception ex)
		{
			ErrorLogger exp = new ErrorLogger(ex, "");
		}
		finally
		{
			// The connection is closed on every path, including success, so shared callers must
			// not assume it stays open.
			AppController.Database.Close();
		}

		return chech;
	}

	public static bool MarkUploadedToServer(int Account)
	{
		bool chech = false;
		try
		{
			if (AppController.Database.State == ConnectionState.Closed)
			{
				AppController.Database.Open();
			}
			using (AppDataContext db = new AppDataContext(AppController.Database))
			{

				// This mirrors MarkUploaded but sets IsUploadedtoServer, which removes the record
				// from GetNotUploadedToServer results.
				var Update = db.ProposalRecords().Where(x => x.ProfileID == Account).FirstOrDefault();
				if (Update != null)
				{
					Update.IsUploadedtoServer = true;
				}
				db.SubmitChanges();
				chech = true;
			}
		}
		catch (Exception ex)
		{
			ErrorLogger exp = new ErrorLogger(ex, "");
		}
		finally
		{
			AppController.Database.Close();
		}

		return chech;
	}

	
	public static bool MarkReplied(int Account)
	{
		bool chech = false;
		try
		{
			if (AppController.Database.State == ConnectionState.Closed)
			{
				AppController.Database.Open();
			}
			using (AppDataContext db = new AppDataContext(AppController.Database))
			{

				// This mirrors MarkUploaded but sets IsReplied, which drops the record from
				// CountUnreplied.
				var Update = db.ProposalRecords().Where(x => x.ProfileID == Account).FirstOrDefault();
				if (Update != null)
				{
					Update.IsReplied = true;
				}
				db.SubmitChanges();
				chech = true;
			}
		}
		catch (Exception ex)
		{
			ErrorLogger exp = new ErrorLogger(ex, "");
		}
		finally
		{
			AppController.Database.Close();
		}

		return chech;
	}
}
