/*
 * Runs one pass of automated follow-up messaging for one account. A pass is gated by an optional
 * quiet-hours window and a minimum interval since the last pass, both read from VariableStore.
 * After the license check it stamps the run time and replays pending sent-message entries into the
 * spreadsheet log. It then loads the account's enabled templates and, for each one, queries SQLite
 * for old-enough proposal rows. Each row goes through seniority, exclusion, already-sent,
 * location, age and page-status filters before ConnectionAutomation sends the message and
 * ActivityTracker, ProfileTracker and SheetsWriter record the outcome. HasAmbiguousLocation and
 * CollectProjectDurations are helpers that read the open browser page or a paged JSON feed, and
 * the static browser is expected to be back on its first window between steps.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Text;
using OpenQA.Selenium;
using OpenQA.Selenium.Remote;

internal sealed partial class AutoFollowupWorker
{
	/// <summary>
	/// Shared static flag. In this class it is only ever reset to false, and only once a pass has
	/// cleared the quiet-hours check, so code that sets it true cannot rely on this method to do
	/// so.
	/// </summary>
	public static bool IsBusy;

	/// <summary>
	/// Set at the start of every licensed pass. The interval gate reads the copy persisted in
	/// VariableStore rather than this field, so the gate also holds across restarts.
	/// </summary>
	public static DateTime LastRunTime;

	/// <summary>
	/// Performs one full pass and swallows every exception into ErrorLogger, so the caller never
	/// sees a failure. It returns without sending in these cases: inside quiet hours, before the
	/// interval has elapsed, with no enabled-template list, or with no templates of type 1 for the
	/// account.
	/// </summary>
	public static void RunFollowups(int accountId)
	{
		try
		{
			// These hold the quiet-window start and end strings. They stay empty when the
			// variables are unset, and an empty value disables the quiet-hours check entirely.
			string empty = string.Empty;
			string empty2 = string.Empty;
			if (!string.IsNullOrEmpty(VariableStore.GetVariableByName(StringTable.Lookup( -61937788)).Value))
			{
				empty = VariableStore.GetVariableByName(StringTable.Lookup( -61937788)).Value;
			}
			if (!string.IsNullOrEmpty(VariableStore.GetVariableByName(StringTable.Lookup( -61937759)).Value))
			{
				empty2 = VariableStore.GetVariableByName(StringTable.Lookup( -61937759)).Value;
			}
			// Both bounds must be present. With only one of them set, no quiet window applies.
			if (!string.IsNullOrEmpty(empty) && !string.IsNullOrEmpty(empty2))
			{
				// The current time is formatted and parsed back with the same format string, so
				// its time of day keeps only the fields that format holds. Only TimeOfDay is used
				// afterwards.
				System.DateTime dateTime = System.DateTime.ParseExact(System.DateTime.Now.ToString(StringTable.Lookup( -61937856)), StringTable.Lookup( -61937856), CultureInfo.InvariantCulture);
				DateTime.ParseExact(System.DateTime.Now.ToString(StringTable.Lookup( -61944894)) + StringTable.Lookup( -61937818), StringTable.Lookup( -61937856), CultureInfo.InvariantCulture);
				System.DateTime.ParseExact(System.DateTime.Now.ToString(StringTable.Lookup( -61944894)) + StringTable.Lookup( -61937898), StringTable.Lookup( -61937856), CultureInfo.InvariantCulture);
				// TimeSpan.Parse throws on a malformed setting. The outer catch then logs it and
				// the pass ends with nothing sent.
				System.TimeSpan timeSpan = System.TimeSpan.Parse(empty);
				System.TimeSpan timeSpan2 = System.TimeSpan.Parse(empty2);
				System.TimeSpan timeOfDay = dateTime.TimeOfDay;
				// When start is not after end, the window lies within one day and both bounds are
				// exclusive: with 09:00–17:00, 12:00 is quiet and 09:00 is not. Otherwise the
				// window wraps past midnight and both bounds are inclusive: with 22:00–06:00, both
				// 23:30 and 03:00 are quiet.
				if (timeSpan <= timeSpan2)
				{
					if (timeOfDay > timeSpan && timeOfDay < timeSpan2)
					{
						// The skip is logged, then a two-second wait runs before returning, so no
						// other step of this pass runs.
						ActivityLog.AddStatus(StringTable.Lookup( -61937914));
						AppController.WaitWhileRunning(2.0);
						return;
					}
				}
				else if (timeOfDay >= timeSpan || timeOfDay <= timeSpan2)
				{
					ActivityLog.AddStatus(StringTable.Lookup( -61937914));
					AppController.WaitWhileRunning(2.0);
					return;
				}
			}
			IsBusy = false;
			// The interval gate applies only once a last-run stamp has been stored. The interval
			// defaults to 24 hours and is replaced by the digits extracted from the interval
			// variable when that variable is set.
			if (!string.IsNullOrEmpty(VariableStore.GetVariableByName(StringTable.Lookup( -61937867)).Value))
			{
				int num = 24;
				if (!string.IsNullOrEmpty(VariableStore.GetVariableByName(StringTable.Lookup( -61937880)).Value))
				{
					num = Convert.ToInt32(AppController.ExtractDigits(VariableStore.GetVariableByName(StringTable.Lookup( -61937880)).Value));
				}
				// A value of zero or less turns the gate off. Example: last run at 10:00, now
				// 15:20, elapsed 5.33 h, Ceiling gives 6. With num = 6 the check 6 < 6 is false
				// and the pass runs; with 24 it returns. Rounding up lets a pass start up to an
				// hour early.
				if (num > 0)
				{
					// The stamp was written with DateTime.ToString in the current culture and is
					// parsed here with DateTime.Parse in the same culture. A parse failure is
					// caught by the outer catch.
					System.DateTime dateTime2 = System.DateTime.Parse(VariableStore.GetVariableByName(StringTable.Lookup( -61937867)).Value);
					System.TimeSpan timeSpan3 = System.DateTime.Now - dateTime2;
					if (Math.Ceiling(timeSpan3.TotalHours) < (double)num)
					{
						return;
					}
				}
			}
			// Any second browser window is closed and control returns to window 0, so that later
			// navigation acts on the main tab. Only the window at index 1 is closed here.
			if (BrowserAutomation.FirefoxBrowser != null && BrowserAutomation.FirefoxBrowser.WindowHandles.Count > 1)
			{
				BrowserAutomation.FirefoxBrowser.SwitchTo().Window(BrowserAutomation.FirefoxBrowser.WindowHandles[1]);
				BrowserAutomation.FirefoxBrowser.Close();
				BrowserAutomation.FirefoxBrowser.SwitchTo().Window(BrowserAutomation.FirefoxBrowser.WindowHandles[0]);
			}
			// All remaining work requires the license check. The run time is stamped before any
			// work, so a pass that fails later still counts toward the interval.
			if (LicenseValidator.ValidateLicense(StringTable.Lookup( -61938488)))
			{
				LastRunTime = System.DateTime.Now;
				VariableStore.UpsertVariable(StringTable.Lookup( -61937867), LastRunTime.ToString());
				// The sheet is resolved from ErrorSheetName with a placeholder replaced by the
				// first account's user name. GetAllAccounts()[0] throws when there are no
				// accounts, and the outer catch ends the pass.
				if (SheetsWriter.TemplateCredential != null)
				{
					SheetsWriter.CurrentSheetInfo = SheetsWriter.ReadSheetInfo(SheetsWriter.ErrorSheetName.Replace(StringTable.Lookup( -61946479), AccountData.GetAllAccounts()[0].UserName));
					// Each entry returned by ActivityTracker.GetMessagesNotUploaded gets one log row, with a
					// one-second wait between rows. A missing profile is replaced by a Profile3
					// that carries only the id and an empty Name.
					List<SentMessage> list = ActivityTracker.GetMessagesNotUploaded();
					foreach (SentMessage item in list)
					{
						AutoFollowUpTemplate template = TemplateRepository.FindByPersonalMessageTemplateId(item.TemplateID);
						Profile3 profile = ConnectionAutomation.GetOrCreateProfile(item.ProfileID);
						if (profile == null)
						{
							profile = new Profile3
							{
								Name = string.Empty,
								ProfileID = item.ProfileID
							};
						}
						ProposalRecord proposal = ConnectionAutomation.FindProposalByClientProfile(0, item.ProfileID);
						SheetsWriter.AppendTemplateLogRow(item.RecordID, profile, proposal, template, StringTable.Lookup( -61938543), StringTable.Lookup( -61938552));
						AppController.WaitWhileRunning(1.0);
					}
				}
				// These are the account's templates of type 1. The variable read next holds the
				// comma-separated ids of the enabled templates, and they are compared as strings
				// with PersonalMessageTemplateID.ToString().
				List<AutoFollowUpTemplate> list2 = TemplateRepository.ListByType(accountId, 1);
				string value = VariableStore.GetVariableByName(StringTable.Lookup( -61938525)).Value;
				if (string.IsNullOrEmpty(value))
				{
					return;
				}
				// Split keeps the entries verbatim, so the setting "3, 5" gives "3" and " 5", and
				// template 5 would never match. Split on a non-empty string always returns at
				// least one entry, so only the template count can stop the pass here.
				List<string> list3 = value.Split(new char[1]
				{
					','
				}).ToList();
				if (list2.Count <= 0 || list3.Count <= 0)
				{
					return;
				}
				// This count defaults to 7. Multiplied by 10 it becomes the maxCount passed to the
				// duration gathering, which is 70 by default.
				int num2 = 7;
				if (!string.IsNullOrEmpty(VariableStore.GetVariableByName(StringTable.Lookup( -61938618)).Value))
				{
					num2 = Convert.ToInt32(AppController.ExtractDigits(VariableStore.GetVariableByName(StringTable.Lookup( -61938618)).Value));
				}
				List<ProfileRecord2> list4 = new List<ProfileRecord2>();
				// The duration refresh has its own timestamp but uses the same hours variable as
				// the run interval, with the same Ceiling rounding. When no timestamp exists yet,
				// the refresh runs unconditionally and then stores one.
				if (!string.IsNullOrEmpty(VariableStore.GetVariableByName(StringTable.Lookup( -61938586)).Value))
				{
					int num3 = 24;
					if (!string.IsNullOrEmpty(VariableStore.GetVariableByName(StringTable.Lookup( -61937880)).Value))
					{
						num3 = Convert.ToInt32(AppController.ExtractDigits(VariableStore.GetVariableByName(StringTable.Lookup( -61937880)).Value));
					}
					if (Math.Ceiling((System.DateTime.Now - System.DateTime.Parse(VariableStore.GetVariableByName(StringTable.Lookup( -61938586)).Value)).TotalHours) >= (double)num3)
					{
						GatherProjectDurations(accountId, list4, StringTable.Lookup( -61938684), num2 * 10);
						VariableStore.UpsertVariable(StringTable.Lookup( -61938586), System.DateTime.Now.ToString());
					}
				}
				else
				{
					GatherProjectDurations(accountId, list4, StringTable.Lookup( -61938684), num2 * 10);
					VariableStore.UpsertVariable(StringTable.Lookup( -61938586), System.DateTime.Now.ToString());
				}
				// The list from ProfileTracker.GetExcludedProfiles is passed to the list overload of
				// ProfileTracker.ExcludeProfile only when it is non-null and non-empty.
				List<ExcludedProfile> list5 = ProfileTracker.GetExcludedProfiles();
				if (list5 != null && list5.Count > 0)
				{
					ProfileTracker.ExcludeProfile(list5);
				}
				// This sheet import runs only when its variable is set and a credential exists.
				// CurrentSheetInfo was assigned above under that same credential condition, so its
				// SheetID is available here.
				if (!string.IsNullOrEmpty(VariableStore.GetVariableByName(StringTable.Lookup( -61938633)).Value) && SheetsWriter.TemplateCredential != null)
				{
					Google.Apis.Sheets.v4.SheetsService sheetsService = new Google.Apis.Sheets.v4.SheetsService(new Google.Apis.Services.BaseClientService.Initializer
					{
						HttpClientInitializer = SheetsWriter.TemplateCredential
					});
					Google.Apis.Sheets.v4.SpreadsheetsResource.ValuesResource.GetRequest getRequest = sheetsService.Spreadsheets.Values.Get(SheetsWriter.CurrentSheetInfo.SheetID, StringTable.Lookup( -61938656));
					Google.Apis.Sheets.v4.Data.ValueRange valueRange = getRequest.Execute();
					IList<IList<object>> values = valueRange.Values;
					if (values != null && values.Count > 1)
					{
						// Reading starts at index 1 so that the header row is skipped. Each later
						// row's first cell is passed to ProfileTracker.ExcludeProfile, the same call the loop
						// below uses to mark a client as handled.
						for (int n = 1; n < values.Count; n++)
						{
							try
							{
								// A row with no cells throws when indexed. The inner catch logs it
								// and the loop continues with the next row.
								ProfileTracker.ExcludeProfile(values[n][0].ToString());
							}
							catch (Exception inner)
							{
								new ErrorLogger(inner, string.Empty);
							}
						}
					}
				}
				string headerValue = string.Empty;
				// The variable key is a prefix, then the account id, then a suffix. The value is
				// split on ',' and then on '|', so "a,b|c" gives a, b and c.
				string value2 = VariableStore.GetVariableByName(StringTable.Lookup( -61938216) + accountId + StringTable.Lookup( -61938190)).Value;
				List<string> list6 = value2.Split(new char[1]
				{
					','
				}).SelectMany((string ut) => ut.Split(new char[1]
				{
					'|'
				})).ToList();
				// Split runs before this check and turns an empty value into a single empty entry.
				// That list is replaced here by one default entry from the string table.
				if (string.IsNullOrEmpty(value2))
				{
					list6 = new List<string>();
					list6.Add(StringTable.Lookup( -61938199));
				}
				SearchQueryBuilder.BuildRequestHeaders(StringTable.Lookup( -61938299), string.Empty, headerValue, AppController.TimeZoneSuffix);
				if (!string.IsNullOrEmpty(VariableStore.GetVariableByName(StringTable.Lookup( -61938350)).Value))
				{
					_ = Convert.ToBoolean(VariableStore.GetVariableByName(StringTable.Lookup( -61938350)).Value);
				}
				string keywords = string.Empty;
				foreach (AutoFollowUpTemplate item5 in list2)
				{
					// The template is wrapped in a TemplateHolder so that every FollowupContext
					// built for this template refers to the same holder.
					TemplateHolder holder = new TemplateHolder();
					holder.Template = item5;
					// Templates whose id is not in the enabled list are skipped.
					if (!list3.Contains(holder.Template.PersonalMessageTemplateID.ToString()))
					{
						continue;
					}
					// Before each template, the code switches to and closes the extra windows,
					// then returns to window 0.
					if (BrowserAutomation.FirefoxBrowser != null && BrowserAutomation.FirefoxBrowser.WindowHandles.Count > 1)
					{
						for (int num5 = 1; num5 < BrowserAutomation.FirefoxBrowser.WindowHandles.Count; num5++)
						{
							BrowserAutomation.FirefoxBrowser.SwitchTo().Window(BrowserAutomation.FirefoxBrowser.WindowHandles[num5]);
							BrowserAutomation.FirefoxBrowser.Close();
						}
						BrowserAutomation.FirefoxBrowser.SwitchTo().Window(BrowserAutomation.FirefoxBrowser.WindowHandles[0]);
					}
					// TemplateName holds the template's age threshold, and Convert.ToInt32 throws
					// on non-numeric text, which ends the whole pass through the outer catch.
					// Durations other than Days count in hours. For example, "3" with Days gives a
					// cutoff of now minus 72 hours, formatted with AppController.DatabaseFileName
					// as the format string.
					string value3;
					if (holder.Template.Duration != Convert.ToInt32(AppController.TimeUnit.Days))
					{
						System.DateTime dateTime3 = System.DateTime.Now;
						dateTime3 = dateTime3.AddHours(0.0 - (double)Convert.ToInt32(holder.Template.TemplateName));
						value3 = dateTime3.ToString(AppController.DatabaseFileName);
					}
					else
					{
						System.DateTime dateTime4 = System.DateTime.Now;
						dateTime4 = dateTime4.AddDays(0.0 - (double)Convert.ToInt32(holder.Template.TemplateName));
						value3 = dateTime4.ToString(AppController.DatabaseFileName);
					}
					// The template's seniority values are split the same way as the location list,
					// on ',' and then on '|'.
					List<string> list7 = holder.Template.Seniority.Split(new char[1]
					{
						','
					}).SelectMany((string uh) => uh.Split(new char[1]
					{
						'|'
					})).ToList();
					// The query concatenates the cutoff twice and the template id into
					// string-table fragments, runs against AppController.Database, and returns one
					// row per candidate proposal.
					SQLiteDataAdapter sQLiteDataAdapter = new SQLiteDataAdapter(StringTable.Lookup( -61938320) + value3 + StringTable.Lookup( -61939005) + value3 + StringTable.Lookup( -61938945) + holder.Template.PersonalMessageTemplateID.ToString() + StringTable.Lookup( -61939118), AppController.Database);
					DataTable dataTable = new DataTable();
					sQLiteDataAdapter.Fill(dataTable);
					// A template with no candidate rows is skipped without any log line.
					if (dataTable.Rows.Count > 0)
					{
						// This suffix is added only when the threshold is greater than 1, and goes
						// into the summary line.
						string text = (Convert.ToInt32(holder.Template.TemplateName) > 1) ? StringTable.Lookup( -61938077) : string.Empty;
						// The reported count is min(rows, Limit). With 40 rows and a limit of 15,
						// the summary shows 15.
						ActivityLog.WriteHeader(StringTable.Lookup( -61939086) + holder.Template.TemplateName + ((holder.Template.Duration == Convert.ToInt32(AppController.TimeUnit.Days)) ? (StringTable.Lookup( -61938145) + text) : (StringTable.Lookup( -61938069) + text)) + StringTable.Lookup( -61938133) + ((dataTable.Rows.Count > holder.Template.Limit) ? holder.Template.Limit : dataTable.Rows.Count) + StringTable.Lookup( -61937710));
						AppController.WaitWhileRunning(1.0);
						// These are the messages already sent with this template. The already-sent
						// filter checks each candidate against them, and their count is published
						// to the notification object.
						List<SentMessage> list8 = ActivityTracker.GetSentMessages(holder.Template.PersonalMessageTemplateID);
						if (AppController.Notification != null)
						{
							AppController.Notification.AutoFollowupsProfilesCount = list8.Count;
						}
						// num6 counts only the rows that pass every filter, and it is compared
						// with Limit at the top of each row. Filtered rows therefore never use up
						// the limit, and a Limit of 0 stops before any row.
						int num6 = 0;
						foreach (DataRow row in dataTable.Rows)
						{
							try
							{
								// Extra windows left open by the previous row are closed before
								// each new row.
								if (BrowserAutomation.FirefoxBrowser != null && BrowserAutomation.FirefoxBrowser.WindowHandles.Count > 1)
								{
									for (int num4 = 1; num4 < BrowserAutomation.FirefoxBrowser.WindowHandles.Count; num4++)
									{
										BrowserAutomation.FirefoxBrowser.SwitchTo().Window(BrowserAutomation.FirefoxBrowser.WindowHandles[num4]);
										BrowserAutomation.FirefoxBrowser.Close();
									}
									BrowserAutomation.FirefoxBrowser.SwitchTo().Window(BrowserAutomation.FirefoxBrowser.WindowHandles[0]);
								}
								if (num6 >= holder.Template.Limit)
								{
									break;
								}
								FollowupContext context = new FollowupContext();
								context.Template = holder;
								// The seniority filter applies only when the template lists fewer
								// than six values. With six or more, every row passes.
								if (list7.Count < 6)
								{
									if (!row[StringTable.Lookup( -61939093)].ToString().Contains(StringTable.Lookup( -61945477)))
									{
										if (!list7.Contains(row[StringTable.Lookup( -61939093)].ToString()))
										{
											continue;
										}
									}
									else
									{
										// When the row's seniority value contains the marker, it
										// is split like the template list and any shared entry is
										// enough. For example, row "2,3" passes template values
										// [1, 2] through the 2.
										List<string> list12 = row[StringTable.Lookup( -61939093)].ToString().Split(new char[1]
										{
											','
										}).SelectMany((string uk) => uk.Split(new char[1]
										{
											'|'
										})).ToList();
										bool flag3 = false;
										foreach (string item6 in list12)
										{
											if (list7.Contains(item6))
											{
												flag3 = true;
												break;
											}
										}
										if (!flag3)
										{
											continue;
										}
									}
								}
								// The post-row countdown lasts 10 to 19 seconds, because the upper
								// bound of Random.Next is exclusive.
								int delay = new Random().Next(10, 20);
								// The row's id column is used to load the ProposalRecord. That
								// record provides the client id, the URLs, the proposal date and
								// the job type.
								context.Profile = ConnectionAutomation.FindProposalById(Convert.ToInt32(row[StringTable.Lookup( -61939173)].ToString()));
								Profile3 gd2 = ConnectionAutomation.GetOrCreateProfile(context.Profile.ClientProfileID);
								// Clients known to ProfileTracker, or already matched by a sent
								// message for this template, are skipped silently. No count, delay
								// or log is recorded for them.
								if (ProfileTracker.FindExcludedProfile(context.Profile.ClientProfileID) != null || list8.Where(context.MatchesSentMessage).FirstOrDefault() != null)
								{
									continue;
								}
								// Clients rejected by ConnectionAutomation.IsKeywordsMatching against the location
								// list are logged and marked through ExcludeProfile, so later passes skip
								// them at the check above. A five-second wait follows. A client with no
								// stored profile or no stored location is not checked.
								if (gd2 != null && gd2.Location != null && !ConnectionAutomation.IsKeywordsMatching(list6, gd2.Location))
								{
									ActivityLog.AddStatus(StringTable.Lookup( -61939189) + gd2.Name + StringTable.Lookup( -61946652) + gd2.Location);
									ProfileTracker.ExcludeProfile(gd2.ProfileID);
									AppController.WaitWhileRunning(5.0);
									continue;
								}
								// This is a second age check against each proposal's own date,
								// parsed in the current culture. With Hours, a threshold of "48"
								// and a proposal 30 hours old, the row is skipped. Any other
								// Duration value bypasses this check.
								if (context.Template.Template.Duration == Convert.ToInt32(AppController.TimeUnit.Hours))
								{
									System.DateTime dateTime5 = System.DateTime.Parse(context.Profile.ProposalDate);
									if ((System.DateTime.Now - dateTime5).TotalHours < (double)Convert.ToInt32(context.Template.Template.TemplateName))
									{
										continue;
									}
								}
								else if (context.Template.Template.Duration == Convert.ToInt32(AppController.TimeUnit.Days))
								{
									System.DateTime dateTime6 = System.DateTime.Parse(context.Profile.ProposalDate);
									if ((System.DateTime.Now - dateTime6).TotalDays < (double)Convert.ToInt32(context.Template.Template.TemplateName))
									{
										continue;
									}
								}
								// The row is counted only after every filter has passed. The
								// progress line shows it as n of min(rows, Limit).
								num6++;
								ActivityLog.WriteProgress(num6.ToString() + StringTable.Lookup( -61939157) + ((dataTable.Rows.Count > context.Template.Template.Limit) ? context.Template.Template.Limit : dataTable.Rows.Count));
								if (gd2 == null)
								{
									gd2 = new Profile3
									{
										Name = string.Empty,
										ProfileID = context.Profile.ClientProfileID
									};
								}
								ActivityLog.AddStatus(StringTable.Lookup( -61938736) + gd2.Name);
								// The proposal page is opened and popups are dismissed. The page
								// status is then read from one attribute of an element found by
								// tag.
								BrowserAutomation.NavigateTo(context.Profile.ProfileURL, 10, true);
								BrowserAutomation.DismissPopups();
								IWebElement webElement = BrowserAutomation.FindElementByTag(StringTable.Lookup( -61938744), null);
								// text2 is the status label written to the sheet on success. It
								// stays empty when the status element is missing or no marker
								// matches.
								string text2 = string.Empty;
								if (webElement != null)
								{
									// When the first marker is present, the client is recorded
									// through RecordSentMessage with true and marked in ProfileTracker, and the
									// row ends after the countdown.
									if (webElement.GetAttribute(StringTable.Lookup( -61938691)).Contains(StringTable.Lookup( -61938707)))
									{
										ActivityLog.AddStatus(StringTable.Lookup( -61938809) + gd2.Name);
										AppController.WaitWhileRunning(1.0);
										ActivityTracker.RecordSentMessage(context.Profile.ClientProfileID, context.Template.Template.PersonalMessageTemplateID, true);
										ProfileTracker.ExcludeProfile(gd2.ProfileID);
										if (AppController.EmbedProcessingForm != null)
										{
											AppController.ShowCountdownSeconds(delay, AppController.EmbedProcessingForm.lblStatus);
										}
										else
										{
											AppController.ShowCountdownSeconds(delay, AppController.ProcessingForm.lblStatus);
										}
										continue;
									}
									// Templates of type Submitted stop at the second marker: the
									// client is recorded through RecordSentMessage, but unlike the branch above
									// it is not marked in ProfileTracker.
									if (context.Template.Template.ClientType == Convert.ToInt32(AppController.ClientFilter.Submitted))
									{
										if (webElement.GetAttribute(StringTable.Lookup( -61938691)).Contains(StringTable.Lookup( -61938753)))
										{
											text2 = StringTable.Lookup( -61938776);
											ActivityLog.AddStatus(StringTable.Lookup( -61938879) + gd2.Name);
											AppController.WaitWhileRunning(1.0);
											ActivityTracker.RecordSentMessage(context.Profile.ClientProfileID, context.Template.Template.PersonalMessageTemplateID, true);
											if (AppController.EmbedProcessingForm != null)
											{
												AppController.ShowCountdownSeconds(delay, AppController.EmbedProcessingForm.lblStatus);
											}
											else
											{
												AppController.ShowCountdownSeconds(delay, AppController.ProcessingForm.lblStatus);
											}
											continue;
										}
									}
									else if (context.Template.Template.ClientType == Convert.ToInt32(AppController.ClientFilter.Responded) && !webElement.GetAttribute(StringTable.Lookup( -61938691)).Contains(StringTable.Lookup( -61938844)))
									{
										// A Responded template drops a client whose attribute
										// lacks the third marker. Nothing is recorded, so the same
										// row returns on the next pass.
										text2 = StringTable.Lookup( -61938543);
										ActivityLog.AddStatus(StringTable.Lookup( -61938917) + gd2.Name);
										AppController.WaitWhileRunning(1.0);
										if (AppController.EmbedProcessingForm != null)
										{
											AppController.ShowCountdownSeconds(delay, AppController.EmbedProcessingForm.lblStatus);
										}
										else
										{
											AppController.ShowCountdownSeconds(delay, AppController.ProcessingForm.lblStatus);
										}
										continue;
									}
									// For clients that continue, the sheet label is chosen from
									// whichever marker the attribute contains.
									if (webElement.GetAttribute(StringTable.Lookup( -61938691)).Contains(StringTable.Lookup( -61938844)))
									{
										text2 = StringTable.Lookup( -61938543);
									}
									else if (webElement.GetAttribute(StringTable.Lookup( -61938691)).Contains(StringTable.Lookup( -61938753)))
									{
										text2 = StringTable.Lookup( -61938753);
									}
								}
								// Next the code navigates to a fixed URL prefix followed by the
								// client profile id. The result of TryConfirmAction alone decides
								// whether a send is attempted. The buttons are looked up inside that
								// page's own element of the same tag as the status element.
								BrowserAutomation.NavigateTo(StringTable.Lookup( -61947714) + context.Profile.ClientProfileID, 10, true);
								bool flag = BrowserAutomation.TryConfirmAction();
								List<IWebElement> list9 = BrowserAutomation.FindElementsByTag(StringTable.Lookup( -61940747), BrowserAutomation.FindElementByTag(StringTable.Lookup( -61938744), null));
								IWebElement webElement2 = null;
								// The first listed element whose attribute contains the marker
								// becomes the element passed to SendMessageToProfile. It is null
								// when none matches.
								foreach (IWebElement item2 in list9)
								{
									if (item2.GetAttribute(StringTable.Lookup( -61938691)).Contains(StringTable.Lookup( -61938886)))
									{
										webElement2 = item2;
										break;
									}
								}
								if (flag)
								{
									if (!string.IsNullOrEmpty(keywords))
									{
										BrowserAutomation.ClickElement(webElement2);
										AppController.WaitWhileRunning(5.0);
										if (HasAmbiguousLocation(context.Profile.ClientProfileID, context.Profile.ClientName))
										{
											ActivityLog.AddStatus(StringTable.Lookup( -61938879) + gd2.Name);
											AppController.WaitWhileRunning(1.0);
											ActivityTracker.RecordSentMessage(context.Profile.ClientProfileID, context.Template.Template.PersonalMessageTemplateID, true);
											ProfileTracker.ExcludeProfile(gd2.ProfileID);
											if (AppController.EmbedProcessingForm != null)
											{
												AppController.ShowCountdownSeconds(delay, AppController.EmbedProcessingForm.lblStatus);
											}
											else
											{
												AppController.ShowCountdownSeconds(delay, AppController.ProcessingForm.lblStatus);
											}
											continue;
										}
										webElement = BrowserAutomation.FindElementById2(StringTable.Lookup( -61938900), null);
										webElement = BrowserAutomation.FindElementByClass(StringTable.Lookup( -61939492), webElement);
										List<IWebElement> list10 = BrowserAutomation.FindElementsByTag(StringTable.Lookup( -61939461), webElement).ToList();
										list10.Reverse();
										string text3 = VariableStore.GetVariableByName(StringTable.Lookup( -61943110)).Value;
										text3 = text3.Replace(StringTable.Lookup( -61939486), string.Empty);
										text3 = text3.Replace(StringTable.Lookup( -61939565), string.Empty);
										text3 = text3.Replace(StringTable.Lookup( -61939576), string.Empty);
										text3 = text3.Replace(StringTable.Lookup( -61947788), string.Empty);
										foreach (IWebElement item3 in list10)
										{
											webElement = BrowserAutomation.FindElementByClass(StringTable.Lookup( -61939551), item3);
											if (webElement != null && !webElement.GetAttribute(StringTable.Lookup( -61939648)).Replace(StringTable.Lookup( -61947714), string.Empty).Replace(StringTable.Lookup( -61947788), string.Empty)
												.Equals(text3))
											{
												webElement = BrowserAutomation.FindElementByClass(StringTable.Lookup( -61939595), item3) ?? BrowserAutomation.FindElementByClass(StringTable.Lookup( -61939692), item3);
												string text4 = webElement.Text.Trim().ToLower().Replace(StringTable.Lookup( -61939655), string.Empty).Replace(StringTable.Lookup( -61942316), string.Empty);
												List<string> list11 = (keywords.Length > 0) ? new List<string>(keywords.Split(new char[1]
												{
													','
												})) : new List<string>();
												bool flag2 = false;
												foreach (string item4 in list11)
												{
													if (!string.IsNullOrEmpty(item4) && text4.Contains(item4))
													{
														flag2 = true;
														break;
													}
												}
												if (flag2)
												{
													ActivityLog.AddStatus(StringTable.Lookup( -61939679));
													AppController.WaitWhileRunning(2.0);
													if (AppController.EmbedProcessingForm != null)
													{
														AppController.ShowCountdownSeconds(delay, AppController.EmbedProcessingForm.lblStatus);
													}
													else
													{
														AppController.ShowCountdownSeconds(delay, AppController.ProcessingForm.lblStatus);
													}
												}
											}
										}
									}
									// The send uses the AutoFollowups kind and the template
									// message. On success, RecordSentMessage receives !sent, which is false, and
									// returns a record id.
									bool sent = ConnectionAutomation.SendMessageToProfile(context.Template.Template.Message, context.Profile.ClientName, context.Profile.ProfileID, context.Profile.ProfileURL, context.Profile.JobType, context.Template.Template.PersonalMessageTemplateID, Convert.ToInt32(AppController.FollowupKind.AutoFollowups), webElement2);
									if (sent)
									{
										int num8 = ActivityTracker.RecordSentMessage(context.Profile.ClientProfileID, context.Template.Template.PersonalMessageTemplateID, !sent);
										// A sheet row is appended only when a credential exists
										// and RecordSentMessage returned a positive id.
										if (SheetsWriter.TemplateCredential != null && num8 > 0)
										{
											SheetsWriter.AppendTemplateLogRow(num8, gd2, context.Profile, context.Template.Template, text2, StringTable.Lookup( -61938552));
										}
										ActivityLog.AddStatus(StringTable.Lookup( -61939240) + gd2.Name);
									}
									else
									{
										// On failure the last window is examined. If its URL
										// contains the marker, the client is marked in
										// ProfileTracker, and then that window is closed and
										// control returns to the first.
										ActivityLog.AddStatus(StringTable.Lookup( -61939201) + gd2.Name);
										if (BrowserAutomation.FirefoxBrowser != null && BrowserAutomation.FirefoxBrowser.WindowHandles.Count > 1)
										{
											BrowserAutomation.FirefoxBrowser.SwitchTo().Window(BrowserAutomation.FirefoxBrowser.WindowHandles.Last());
											if (BrowserAutomation.FirefoxBrowser.Url.Contains(StringTable.Lookup( -61939305)))
											{
												ProfileTracker.ExcludeProfile(context.Profile.ClientProfileID);
											}
											BrowserAutomation.FirefoxBrowser.Close();
											BrowserAutomation.FirefoxBrowser.SwitchTo().Window(BrowserAutomation.FirefoxBrowser.WindowHandles.First());
										}
									}
								}
								else
								{
									// When TryConfirmAction fails, only a log line is written.
									// Nothing is recorded, so the row stays eligible on the next
									// pass, although it has already used one unit of the limit in
									// this pass.
									ActivityLog.AddStatus(StringTable.Lookup( -61939201) + gd2.Name);
									AppController.WaitWhileRunning(1.0);
								}
								// Every row that reaches this point, including successful sends,
								// ends with the 10 to 19 second countdown.
								if (AppController.EmbedProcessingForm != null)
								{
									AppController.ShowCountdownSeconds(delay, AppController.EmbedProcessingForm.lblStatus);
								}
								else
								{
									AppController.ShowCountdownSeconds(delay, AppController.ProcessingForm.lblStatus);
								}
							}
							catch (Exception inner2)
							{
								// A row that throws is logged and the loop moves to the next row.
								// If the row was already counted, that count stands.
								new ErrorLogger(inner2, string.Empty);
							}
						}
					}
				}
			}
		}
		catch (Exception inner3)
		{
			new ErrorLogger(inner3, string.Empty);
		}
	}

	/// <summary>
	/// After the license check, this method gathers records for two filters: one into the full
	/// stored profile list and one into a fresh list. It then compares the lists with
	/// CandidateHolder.MatchesRecord. Exceptions are logged and not rethrown.
	/// </summary>
	private static void RefreshProjectDurations(int accountId)
	{
		try
		{
			if (LicenseValidator.ValidateLicense(StringTable.Lookup( -61938488)))
			{
				List<ProfileRecord2> list = ProfileDatabase.GetAllProfiles();
				GatherProjectDurations(accountId, list, StringTable.Lookup( -61939302), 10);
				List<ProfileRecord2> list2 = new List<ProfileRecord2>();
				GatherProjectDurations(accountId, list2, StringTable.Lookup( -61939276), 10);
				List<ProfileRecord2> list3 = new List<ProfileRecord2>();
				foreach (ProfileRecord2 item in list)
				{
					CandidateHolder candidateHolder = new CandidateHolder();
					candidateHolder.Candidate = item;
					if (list2.Where(candidateHolder.MatchesRecord).FirstOrDefault() == null)
					{
						list3.Add(item);
					}
				}
			}
		}
		catch (Exception inner)
		{
			new ErrorLogger(inner, string.Empty);
		}
	}

	/// <summary>
	/// Returns true when the page shows more than one distinct attribute value among the list items
	/// inside the chosen container. It also returns true on any exception, so in RunFollowups a
	/// failure leads the client to be recorded, marked and skipped.
	/// </summary>
	public static bool HasAmbiguousLocation(string profileId, string clientName)
	{
		try
		{
			IWebElement webElement = BrowserAutomation.FindElementByTag(StringTable.Lookup( -61938744), null);
			List<IWebElement> list = BrowserAutomation.FindElementsByClass(StringTable.Lookup( -61939292), webElement);
			// When several containers are present, popups are dismissed and a confirmation is
			// attempted, then the containers are queried again because the page may have changed.
			if (list.Count > 1)
			{
				BrowserAutomation.DismissPopups();
				BrowserAutomation.TryConfirmAction();
				webElement = BrowserAutomation.FindElementByTag(StringTable.Lookup( -61938744), null);
				list = BrowserAutomation.FindElementsByClass(StringTable.Lookup( -61939292), webElement);
			}
			IWebElement webElement2 = null;
			// The chosen container is the one whose name element text equals clientName after
			// trimming, ignoring case. A null clientName throws, and the catch returns true.
			foreach (IWebElement item in list)
			{
				IWebElement webElement3 = BrowserAutomation.FindElementByClass(StringTable.Lookup( -61939378), item);
				if (webElement3 != null)
				{
					string text = webElement3.Text.Trim();
					if (text.ToLower().Equals(clientName.Trim().ToLower()))
					{
						webElement2 = item;
						break;
					}
				}
			}
			// The lookup starts page-wide. With several containers, or with a name match, it
			// narrows to the matched container or else the first one. With exactly one container
			// and no match, the page-wide element is kept.
			webElement = BrowserAutomation.FindElementByClass(StringTable.Lookup( -61939492), null);
			if (list.Count > 1 || webElement2 != null)
			{
				webElement = BrowserAutomation.FindElementByClass(StringTable.Lookup( -61939492), (webElement2 != null) ? webElement2 : list[0]);
			}
			List<IWebElement> list2 = BrowserAutomation.FindElementsByTag(StringTable.Lookup( -61939461), webElement).ToList();
			string text2 = string.Empty;
			List<string> list3 = new List<string>();
			// Attribute values are stored after two fragments are removed, and duplicates are
			// ignored. Values A, A, B give two entries and return true. Values A, A, or no items
			// at all, return false.
			foreach (IWebElement item2 in list2)
			{
				IWebElement webElement4 = BrowserAutomation.FindElementByClass(StringTable.Lookup( -61939551), item2);
				if (webElement4 != null)
				{
					text2 = webElement4.GetAttribute(StringTable.Lookup( -61939648));
					text2 = text2.Replace(StringTable.Lookup( -61947714), string.Empty);
					text2 = text2.Replace(StringTable.Lookup( -61947788), string.Empty);
					if (!list3.Contains(text2))
					{
						list3.Add(text2);
					}
				}
			}
			if (list3.Count > 1)
			{
				return true;
			}
			return false;
		}
		catch (Exception inner)
		{
			new ErrorLogger(inner, string.Empty);
			return true;
		}
	}

	/// <summary>
	/// Navigates to a fixed page and takes a header value from it, fetches a JSON feed for the
	/// given filter, and reads duration insights. For each project key found, it either adds a
	/// ProfileRecord2 to records or updates the stored duration, and it pages up to maxCount
	/// entries. Unlike the other methods here, it logs and then rethrows.
	/// </summary>
	private static void CollectProjectDurations(int accountId, List<ProfileRecord2> records, string filter, int maxCount)
	{
		string text = string.Empty;
		try
		{
			if (BrowserAutomation.FirefoxBrowser.WindowHandles.Count > 1)
			{
				BrowserAutomation.FirefoxBrowser.SwitchTo().Window(BrowserAutomation.FirefoxBrowser.WindowHandles[1]);
				BrowserAutomation.FirefoxBrowser.Close();
				BrowserAutomation.FirefoxBrowser.SwitchTo().Window(BrowserAutomation.FirefoxBrowser.WindowHandles[0]);
			}
			BrowserAutomation.NavigateTo(StringTable.Lookup( -61939433), 10, true);
			ActivityLog.WriteHeader(StringTable.Lookup( -61938552));
			AppController.WaitWhileRunning(2.0);
			IWebElement webElement = BrowserAutomation.FindElementByTag(StringTable.Lookup( -61938744), null);
			List<IWebElement> list = BrowserAutomation.FindElementsByTag(StringTable.Lookup( -61935932), webElement);
			string empty = string.Empty;
			// The loop has no break, so the last element whose text or attribute contains the
			// marker supplies the value. When none does, the value stays empty.
			foreach (IWebElement item in list)
			{
				if (item.Text != null)
				{
					if (item.Text.Contains(StringTable.Lookup( -61935927)))
					{
						empty = item.Text.Trim();
					}
					else if (item.GetAttribute(StringTable.Lookup( -61935996)).Contains(StringTable.Lookup( -61935927)))
					{
						empty = item.GetAttribute(StringTable.Lookup( -61935996)).Trim();
					}
				}
			}
			ActivityLog.AddStatus(StringTable.Lookup( -61935948));
			AppController.WaitWhileRunning(2.0);
			JalnotecHttpHelper jalnotecHttpHelper = new JalnotecHttpHelper();
			// The value scraped above becomes the header value, and one more fixed header is
			// added. The same header collection is reused for every page request.
			NameValueCollection headers = SearchQueryBuilder.BuildRequestHeaders(StringTable.Lookup( -61938299), string.Empty, empty, AppController.TimeZoneSuffix);
			headers.Add(StringTable.Lookup( -61935954), StringTable.Lookup( -61936058));
			// The referrer is the current Firefox URL, or the Chrome URL when no Firefox driver
			// exists.
			text = jalnotecHttpHelper.getHtmlfromUrl(new System.Uri(StringTable.Lookup( -61936107) + filter + StringTable.Lookup( -61935843)), headers, (BrowserAutomation.FirefoxBrowser != null) ? BrowserAutomation.FirefoxBrowser.Url : BrowserAutomation.ChromeBrowser.Url.ToString(), StringTable.Lookup( -61938299), StringTable.Lookup( -61947813));
			text = text.Replace(StringTable.Lookup( -61935861), StringTable.Lookup( -61935809));
			// The response is encoded as UTF-16 bytes, which DataContractJsonSerializer detects as
			// an encoding it reads. One fragment of the text is replaced before parsing.
			using (MemoryStream stream = new MemoryStream(Encoding.Unicode.GetBytes(text)))
			{
				DataContractJsonSerializer dataContractJsonSerializer = new DataContractJsonSerializer(typeof(LIProjectConversationRoot));
				LIProjectConversationRoot lIProjectConversationRoot = (LIProjectConversationRoot)dataContractJsonSerializer.ReadObject(stream);
				if (lIProjectConversationRoot != null)
				{
					if (lIProjectConversationRoot.included != null)
					{
						lIProjectConversationRoot.included = lIProjectConversationRoot.included.Where(IncludedFilterTwo).ToList();
						if (lIProjectConversationRoot.included != null)
						{
							foreach (LIProjectConversationIncluded item2 in lIProjectConversationRoot.included)
							{
								// The duration unit starts as Days for each item and switches to
								// Hours only when the extracted text contains the hours marker.
								int num = Convert.ToInt32(AppController.TimeUnit.Days);
								if (item2.insights != null)
								{
									string text2 = string.Empty;
									// Only the first insight whose title contains either marker is
									// used. The text is cut from that marker onward, the marker
									// and three further fragments are removed, and digits are
									// extracted unless an excluding marker remains.
									foreach (Insight insight in item2.insights)
									{
										if (!string.IsNullOrEmpty(text2))
										{
											break;
										}
										if (insight.simpleInsight.title != null && !string.IsNullOrEmpty(insight.simpleInsight.title.text) && (insight.simpleInsight.title.text.Contains(StringTable.Lookup( -61935836)) || insight.simpleInsight.title.text.Contains(StringTable.Lookup( -61936428))))
										{
											string empty2 = StringTable.Lookup( -61935836);
											if (insight.simpleInsight.title.text.IndexOf(StringTable.Lookup( -61935836)) < 0)
											{
												empty2 = StringTable.Lookup( -61936428);
											}
											text2 = insight.simpleInsight.title.text;
											text2 = text2.Substring(text2.IndexOf(empty2));
											text2 = text2.Replace(empty2, string.Empty);
											text2 = text2.Replace(StringTable.Lookup( -61936444), string.Empty);
											text2 = text2.Replace(StringTable.Lookup( -61936437), string.Empty);
											text2 = text2.Replace(StringTable.Lookup( -61942334), string.Empty);
											if (!text2.Contains(StringTable.Lookup( -61946892)))
											{
												if (text2.Contains(StringTable.Lookup( -61936399)))
												{
													num = Convert.ToInt32(AppController.TimeUnit.Hours);
												}
												text2 = AppController.ExtractDigits(text2);
											}
											break;
										}
									}
									// The project key is a prefix, then the digits of trackingUrn,
									// then a suffix. Later pages build keys the same way, so
									// records match across pages.
									if (!string.IsNullOrEmpty(text2))
									{
										UrnHolder urnHolder = new UrnHolder();
										string value = AppController.ExtractDigits(item2.trackingUrn);
										urnHolder.Urn = StringTable.Lookup( -61936391) + value + StringTable.Lookup( -61947788);
										// A new key adds a record only when a proposal exists for
										// this account. A key already present in records updates
										// the database row instead of the list.
										if (records.Where(urnHolder.MatchesRecord).FirstOrDefault() == null)
										{
											ProposalRecord proposal = ConnectionAutomation.FindProposalByUrl(accountId, urnHolder.Urn);
											if (proposal != null)
											{
												Profile3 profile = ConnectionAutomation.GetOrCreateProfile(proposal.ClientProfileID);
												records.Add(new ProfileRecord2
												{
													Name = profile.Name,
													ProfileID = profile.ProfileID,
													ProjectURL = proposal.ProfileURL,
													Duration = Convert.ToInt32(text2),
													DurationType = num
												});
											}
										}
										else
										{
											ProfileDatabase.UpdateDurationByProjectUrl(urnHolder.Urn, Convert.ToInt32(text2), num);
										}
									}
								}
							}
							ActivityLog.AddStatus(StringTable.Lookup( -61936452) + lIProjectConversationRoot.included.Count.ToString());
							AppController.WaitWhileRunning(3.0);
						}
						if (lIProjectConversationRoot.data != null && lIProjectConversationRoot.data.paging != null)
						{
							ActivityLog.AddStatus(StringTable.Lookup( -61936452) + lIProjectConversationRoot.included.Count.ToString());
							AppController.WaitWhileRunning(3.0);
							// Paging runs only when the total is above 10. The start moves past
							// the first 10 entries and the total is capped at maxCount. With total
							// 45 and maxCount 30, starts 10 and 20 are fetched; with maxCount 70,
							// starts 10 to 40 are fetched.
							if (lIProjectConversationRoot.data.paging.total > 10)
							{
								lIProjectConversationRoot.data.paging.start += 10;
								if (lIProjectConversationRoot.data.paging.total > maxCount)
								{
									lIProjectConversationRoot.data.paging.total = maxCount;
								}
								int num2 = 0;
								int num3 = lIProjectConversationRoot.data.paging.start;
								while (num3 < lIProjectConversationRoot.data.paging.total)
								{
									// Each page request is preceded by a countdown of 10 to 19
									// units, produced by the same call as the row delay.
									int miliseconds = new Random().Next(10, 20);
									if (AppController.EmbedProcessingForm != null)
									{
										AppController.ShowCountdownSeconds(miliseconds, AppController.EmbedProcessingForm.lblStatus);
									}
									else
									{
										AppController.ShowCountdownSeconds(miliseconds, AppController.ProcessingForm.lblStatus);
									}
									try
									{
										text = jalnotecHttpHelper.getHtmlfromUrl(new System.Uri(StringTable.Lookup( -61936107) + filter + StringTable.Lookup( -61936466) + num3), headers, (BrowserAutomation.FirefoxBrowser != null) ? BrowserAutomation.FirefoxBrowser.Url : BrowserAutomation.ChromeBrowser.Url.ToString(), StringTable.Lookup( -61938299), StringTable.Lookup( -61947813));
										text = text.Replace(StringTable.Lookup( -61935861), StringTable.Lookup( -61935809));
										using (MemoryStream stream2 = new MemoryStream(Encoding.Unicode.GetBytes(text)))
										{
											// The failure counter resets only once a response has
											// been fetched. Fetch errors therefore accumulate, and
											// six in a row end paging, while a page that fails to
											// parse leaves the counter at one.
											num2 = 0;
											DataContractJsonSerializer dataContractJsonSerializer2 = new DataContractJsonSerializer(typeof(LIProjectConversationRoot));
											LIProjectConversationRoot lIProjectConversationRoot2 = (LIProjectConversationRoot)dataContractJsonSerializer2.ReadObject(stream2);
											if (lIProjectConversationRoot2.included != null)
											{
												// Later pages use the same filter but accept only
												// the first title marker, with no excluding-marker
												// check.
												lIProjectConversationRoot2.included = lIProjectConversationRoot2.included.Where(IncludedFilterTwo).ToList();
												foreach (LIProjectConversationIncluded item3 in lIProjectConversationRoot2.included)
												{
													if (item3.insights != null)
													{
														string text3 = string.Empty;
														int num4 = Convert.ToInt32(AppController.TimeUnit.Days);
														foreach (Insight insight2 in item3.insights)
														{
															if (!string.IsNullOrEmpty(text3))
															{
																break;
															}
															if (insight2.simpleInsight.title != null && !string.IsNullOrEmpty(insight2.simpleInsight.title.text) && insight2.simpleInsight.title.text.Contains(StringTable.Lookup( -61935836)))
															{
																text3 = insight2.simpleInsight.title.text;
																text3 = text3.Substring(text3.IndexOf(StringTable.Lookup( -61935836)));
																text3 = text3.Replace(StringTable.Lookup( -61935836), string.Empty);
																text3 = text3.Replace(StringTable.Lookup( -61936444), string.Empty);
																text3 = text3.Replace(StringTable.Lookup( -61936437), string.Empty);
																text3 = text3.Replace(StringTable.Lookup( -61942334), string.Empty);
																if (text3.Contains(StringTable.Lookup( -61936399)))
																{
																	num4 = Convert.ToInt32(AppController.TimeUnit.Hours);
																}
																text3 = AppController.ExtractDigits(text3);
																break;
															}
														}
														if (!string.IsNullOrEmpty(text3))
														{
															ProjectHolder projectHolder = new ProjectHolder();
															string value2 = AppController.ExtractDigits(item3.trackingUrn);
															projectHolder.ProjectKey = StringTable.Lookup( -61936391) + value2 + StringTable.Lookup( -61947788);
															if (records.Where(projectHolder.MatchesRecord).FirstOrDefault() == null)
															{
																ProposalRecord proposal2 = ConnectionAutomation.FindProposalByUrl(accountId, projectHolder.ProjectKey);
																if (proposal2 != null)
																{
																	Profile3 profile2 = ConnectionAutomation.GetOrCreateProfile(proposal2.ClientProfileID);
																	records.Add(new ProfileRecord2
																	{
																		Name = profile2.Name,
																		ProfileID = profile2.ProfileID,
																		ProjectURL = proposal2.ProfileURL,
																		Duration = Convert.ToInt32(text3),
																		DurationType = num4
																	});
																}
															}
															else
															{
																ProfileDatabase.UpdateDurationByProjectUrl(projectHolder.ProjectKey, Convert.ToInt32(text3), num4);
															}
														}
													}
												}
												ActivityLog.AddStatus(StringTable.Lookup( -61936452) + lIProjectConversationRoot.included.Count.ToString());
												AppController.WaitWhileRunning(3.0);
											}
											else
											{
												// A page without an included list ends paging.
												break;
											}
										}
									}
									catch (Exception inner)
									{
										num2++;
										new ErrorLogger(inner, string.Empty);
										if (num2 > 5)
										{
											break;
										}
									}
									// The step of 10 matches the size of the first page, so every
									// entry up to the capped total is requested once.
									num3 += 10;
								}
							}
						}
					}
				}
			}
		}
		catch (Exception ex)
		{
			// The raw response text is appended to the logged message. The original exception is
			// then rethrown with its stack intact.
			new ErrorLogger(new Exception(ex.Message + StringTable.Lookup( -61936547) + text), string.Empty);
			throw;
		}
	}

	private static void GatherProjectDurations(int accountId, List<ProfileRecord2> records, string filter, int maxCount)
	{
		try
		{
		}
		catch (Exception inner)
		{
			new ErrorLogger(inner, string.Empty);
		}
	}

	private sealed class TemplateHolder
	{
		/// <summary>
		/// This holder is shared by reference by every FollowupContext built for one template.
		/// </summary>
		public AutoFollowUpTemplate Template;
	}

	private sealed partial class FollowupContext
	{
		/// <summary>
		/// Holds the current row's ProposalRecord. This context's MatchesSentMessage is the
		/// predicate that filters the already-sent list.
		/// </summary>
		public ProposalRecord Profile;

		/// <summary>
		/// This is the holder of the template whose settings drive the age, status and send steps
		/// for the row.
		/// </summary>
		public TemplateHolder Template;
	}

	private sealed partial class UrnHolder
	{
		/// <summary>
		/// Holds the key built from a feed item. This instance's MatchesRecord compares it with the
		/// gathered records.
		/// </summary>
		public string Urn;
	}

	private sealed partial class CandidateHolder
	{
		/// <summary>
		/// Holds one stored record, which is compared against the freshly gathered list.
		/// </summary>
		public ProfileRecord2 Candidate;
	}

	private sealed partial class ProjectHolder
	{
		/// <summary>
		/// Holds a key in the same prefix-digits-suffix form as Urn. It is used the same way for
		/// entries on later pages.
		/// </summary>
		public string ProjectKey;
	}
}
