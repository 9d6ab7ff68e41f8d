/*
 * Stores keyword-triggered reply messages as rows through a LINQ data context built on one shared
 * SQLite connection. Each method except the listing opens that connection if it is closed, runs
 * one query or change, and closes it in finally. A failed save or delete is passed on to the
 * editor; any other exception is caught and discarded.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;
using DbLinq.Data.Linq;

internal sealed class KeywordMessageStore
{
	public static SQLiteConnection WriteConnection = new SQLiteConnection(AppController.GetConnectionString());
	/// <summary>
	/// A keywordId of zero or less inserts a new row; a positive id updates the matching row, and
	/// nothing changes if no row matches. Returns 0; a failed insert or update throws.
	/// </summary>
	public static int UpsertMessage(int keywordId, string keywords, string message)
	{
		try
		{
			if (AppController.Database.State == System.Data.ConnectionState.Closed) AppController.Database.Open();
			using (AppDataContext context = new AppDataContext(AppController.Database))
			{
				if (keywordId <= 0)
				{
					MultiResponse2 response = new MultiResponse2();
					response.Keywords = keywords;
					response.Message = message;
					context.MultiResponses().InsertOnSubmit(response);

				}
				else
				{
					var rp = context.MultiResponses().Where(s => s.KeywordID == keywordId).FirstOrDefault();
					if (rp != null)
					{
						rp.Keywords = keywords;
						rp.Message = message;

					}
				}
				context.SubmitChanges();
			}
		}
		catch (Exception)
		{
			throw;
		}
		finally
		{
			AppController.Database.Close();
		}
		return 0;

	}
	/// <summary>
	/// Matches on exact equality of the whole keywords string; returns null when nothing matches or
	/// the query throws.
	/// </summary>
	public static MultiResponse2 FindByKeywords(string keywords)
	{
		MultiResponse2 result = null;
		try
		{
			if (AppController.Database.State == System.Data.ConnectionState.Closed) AppController.Database.Open();
			using (AppDataContext context = new AppDataContext(AppController.Database))
			{
				result = context.MultiResponses().FirstOrDefault(s => s.Keywords == keywords);
			}
		}
		catch (Exception)
		{


		}
		finally
		{
			AppController.Database.Close();
		}
		return result;
	}
	public static void DeleteByKeywordId(int keywordId)
	{
		try
		{
			if (AppController.Database.State == System.Data.ConnectionState.Closed) AppController.Database.Open();
			using (AppDataContext context = new AppDataContext(AppController.Database))
			{
				// Removes every row with this id; if none match, nothing is deleted.
				var rp = context.MultiResponses().Where(s => s.KeywordID == keywordId);
				context.MultiResponses().DeleteAllOnSubmit(rp);
				context.SubmitChanges();
			}
		}
		catch (Exception)
		{
			throw;
		}
		finally
		{
			AppController.Database.Close();
		}
	}
	public static List<MultiResponse2> GetAllMessages()
	{
		// Uses the shared connection in whatever state it is in, without opening or closing it or
		// catching errors.
		using (AppDataContext context = new AppDataContext(AppController.Database))
		{
			return context.MultiResponses().ToList();
		}
	}
	public static void RunStartupTask()
	{
		try
		{
			// Any exception from this load is swallowed.
			AccountData.LoadDataTable(StringTable.Lookup(-61961079), StringTable.Lookup(-61961055));

		}
		catch (Exception)
		{


		}
	}
}
