/*
 * Runs outreach to one prospect in the single shared browser held by
 * BrowserAutomation.FirefoxBrowser. ProcessProfile closes any second window, opens the profile
 * page by ID, then calls TrySendMessage and TrySendInvitation according to the InvitationRecord's
 * flags, and marks the profile processed through ConnectionAutomation when either returns true.
 * Both senders fill the template through AppController.ReplaceTemplateTokens and swap a
 * placeholder for the proposal's ProfileURL. They then find page elements by tag, class, name or
 * id and click through dialogs, with fixed AppController.WaitWhileRunning pauses between steps.
 * ClickConnectButton and ClickInviteOption are chains of fallback searches that stop at the first
 * control whose text or attribute matches. FindMatchingTemplate picks the template whose keywords
 * equal a proposal's job type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Services;
using Google.Apis.Sheets.v4;
using Google.Apis.Sheets.v4.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using OpenQA.Selenium;
using OpenQA.Selenium.Remote;

/// <summary>
/// Holds no instance state: every member is static and works on the one static browser, so the
/// do-nothing constructor adds nothing.
/// </summary>
internal sealed class OutreachWorkflow
{
	public OutreachWorkflow()
	{
	}

	/// <summary>
	/// Any exception raised inside the try is given to a new ErrorLogger with an empty context
	/// string and is not rethrown, the same catch-and-log pattern used throughout the class.
	/// </summary>
	public static void SafeRun(int value)
	{
		try
		{
		}
		catch (Exception ex)
		{
			Exception ex2 = ex;
			ErrorLogger errorLogger = new ErrorLogger(ex2, string.Empty);
		}
	}

	/// <summary>
	/// Runs the whole outreach for one prospect. The message phase and the invitation phase each
	/// sit in their own try, so an exception while messaging still lets the invitation be tried;
	/// the outer try covers window handling and navigation. Exceptions from either sender are
	/// logged and never reach the caller.
	/// </summary>
	private static void ProcessProfile(Profile3 profile, ProposalRecord proposal, InvitationRecord invitation, UserCredential credential, bool normalizeMessageBreaks, bool normalizeNoteBreaks)
	{
		try
		{
			bool hasBrowser = BrowserAutomation.FirefoxBrowser != null;
			if (hasBrowser)
			{
				// A second window handle means a tab is still open from an earlier step; it is
				// closed and focus goes back to the first window so the profile loads in the main
				// tab. WindowHandles is read again after Close because the list shrinks, and index
				// 0 is then the only window left.
				bool hasExtraWindow = BrowserAutomation.FirefoxBrowser.WindowHandles.Count > 1;
				if (hasExtraWindow)
				{
					BrowserAutomation.FirefoxBrowser.SwitchTo().Window(BrowserAutomation.FirefoxBrowser.WindowHandles[1]);
					BrowserAutomation.FirefoxBrowser.Close();
					BrowserAutomation.FirefoxBrowser.SwitchTo().Window(BrowserAutomation.FirefoxBrowser.WindowHandles[0]);
				}
			}
			// Writes a section header and then the prospect's name, so the log shows which profile
			// the following lines belong to.
			ActivityLog.WriteHeader(StringTable.Lookup(-61934351));
			ActivityLog.AddStatus(StringTable.Lookup(-61934360) + profile.Name);
			AppController.WaitWhileRunning(1.0);
			// The profile address is a fixed prefix from the string table followed by ProfileID;
			// 20 and true are passed straight to NavigateTo, and the 15-second wait after it gives
			// the page time to build its controls before any search.
			BrowserAutomation.NavigateTo(StringTable.Lookup(-61947714) + profile.ProfileID, 20, true);
			AppController.WaitWhileRunning(15.0);
			// p records whether the message was sent and s whether the invitation was; each starts
			// false and is set only by the matching sender's return value.
			bool p = false;
			bool s = false;
			try
			{
				// A message is tried only when the template has message text and its SendInMail
				// option is on; if either is missing, p stays false.
				bool flag = !string.IsNullOrEmpty(invitation.Message) && invitation.SendInMail;
				if (flag)
				{
					p = TrySendMessage(profile, proposal, invitation, normalizeMessageBreaks);
				}
			}
			catch (Exception ex)
			{
				Exception ex2 = ex;
				ErrorLogger errorLogger = new ErrorLogger(ex2, string.Empty);
			}
			try
			{
				// Sending a message can leave a second window open, so it is closed again here
				// before the invitation controls are searched for.
				if (BrowserAutomation.FirefoxBrowser.WindowHandles.Count > 1)
				{
					BrowserAutomation.FirefoxBrowser.SwitchTo().Window(BrowserAutomation.FirefoxBrowser.WindowHandles[1]);
					BrowserAutomation.FirefoxBrowser.Close();
					BrowserAutomation.FirefoxBrowser.SwitchTo().Window(BrowserAutomation.FirefoxBrowser.WindowHandles[0]);
				}
				// After a sent message the page no longer shows the profile, so it is loaded again
				// with the same address and given 10 seconds; when no message was sent the current
				// page is reused as it is.
				if (p)
				{
					BrowserAutomation.NavigateTo(StringTable.Lookup(-61947714) + profile.ProfileID, 20, true);
					AppController.WaitWhileRunning(10.0);
				}
				// An invitation is tried only when the template has a note and its SendInvitation
				// option is on. A null proposal throws inside TrySendInvitation before its own
				// try, and this catch logs it.
				if (!string.IsNullOrEmpty(invitation.InvitationNote) && invitation.SendInvitation)
				{
					s = TrySendInvitation(profile, proposal, invitation, normalizeNoteBreaks);
				}
			}
			catch (Exception ex3)
			{
				Exception ex4 = ex3;
				ErrorLogger errorLogger = new ErrorLogger(ex4, string.Empty);
			}
			// Either success is enough to mark the profile processed; with both false nothing is
			// recorded for this ProfileID.
			if (p || s)
			{
				ConnectionAutomation.MarkMessagingProcessed(profile.ProfileID);
			}
		}
		catch (Exception ex5)
		{
			Exception ex6 = ex5;
			ErrorLogger errorLogger = new ErrorLogger(ex6, string.Empty);
		}
	}

	/// <summary>
	/// Builds subject and body from the template, opens the message composer on the current profile
	/// page, types the body line by line and clicks a send control. True comes only from the two
	/// paths that click a send control. Every other path logs the failure line with the prospect's
	/// name and runs a 90-second countdown before returning false.
	/// </summary>
	public static bool TrySendMessage(Profile3 profile, ProposalRecord proposal, InvitationRecord invitation, bool normalizeLineBreaks)
	{
		ActivityLog.AddStatus(StringTable.Lookup(-61934464) + profile.Name);
		AppController.WaitWhileRunning(3.0);
		Random random = new Random();
		bool flag;
		// num is the countdown length in seconds, shown on failure and also on the main success
		// path.
		int num = 90;
		try
		{
			// Template tokens in both subject and body are replaced with values based on the
			// prospect's name before anything else is done to the text.
			string text = AppController.ReplaceTemplateTokens(profile.Name, invitation.Subject);
			string text2 = AppController.ReplaceTemplateTokens(profile.Name, invitation.Message);
			// With a proposal, one placeholder token is replaced by its ProfileURL in both texts;
			// with a null proposal the placeholder stays in the text as written.
			if (proposal != null)
			{
				text = text.Replace(StringTable.Lookup(-61934407), proposal.ProfileURL);
				text2 = text2.Replace(StringTable.Lookup(-61934407), proposal.ProfileURL);
			}
			// With normalization on, every carriage return in the body becomes a line feed, and
			// then one string-table value is replaced by another. That second value is the same
			// one stripped from each line just before typing.
			if (normalizeLineBreaks)
			{
				text2 = text2.Replace('\r', '\n');
				text2 = text2.Replace(StringTable.Lookup(-61934511), StringTable.Lookup(-61945501));
			}
			// When AppController.IsRunning is false nothing is done in the browser; control drops
			// to the failure log and countdown below.
			bool flag4 = AppController.IsRunning;
			if (flag4)
			{
				try
				{
					// Popups are cleared first so they cannot cover the controls, then
					// TryConfirmAction handles the page; its result decides whether the element
					// scan below is needed.
					BrowserAutomation.DismissPopups();
					bool flag5 = true;
					flag5 = BrowserAutomation.TryConfirmAction();
					// The confirm step can open a window; it is closed so the later searches run
					// in the main window.
					if (BrowserAutomation.FirefoxBrowser.WindowHandles.Count > 1)
					{
						BrowserAutomation.FirefoxBrowser.SwitchTo().Window(BrowserAutomation.FirefoxBrowser.WindowHandles[1]);
						BrowserAutomation.FirefoxBrowser.Close();
						BrowserAutomation.FirefoxBrowser.SwitchTo().Window(BrowserAutomation.FirefoxBrowser.WindowHandles[0]);
					}
					// If confirming did not succeed, the first element of one tag whose attribute
					// contains a given text is used. The page is scrolled with a script formatted
					// from 0 and the element's Y minus 150, so an element at Y = 900 is scrolled
					// to 750 and sits below any fixed header. It is then clicked and given 20
					// seconds.
					if (!flag5)
					{
						List<IWebElement> list = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61941032), null);
						foreach (IWebElement webElement in list)
						{
							if (!flag5)
							{
								// The attribute is tested for null before Contains is called on
								// it, so elements that lack the attribute are skipped rather than
								// throwing.
								if (webElement.GetAttribute(StringTable.Lookup(-61938691)) != null)
								{
									if (webElement.GetAttribute(StringTable.Lookup(-61938691)).Contains(StringTable.Lookup(-61934504)))
									{
										flag5 = true;
										BrowserAutomation.FirefoxBrowser.ExecuteScript(string.Format(StringTable.Lookup(-61934465), 0, webElement.Location.Y - 150), Array.Empty<object>());
										AppController.WaitWhileRunning(3.0);
										BrowserAutomation.DismissPopups();
										webElement.Click();
										AppController.WaitWhileRunning(20.0);
										break;
									}
								}
							}
						}
					}
					if (flag5)
					{
						List<IWebElement> list2 = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61940747), null);
						foreach (IWebElement webElement2 in list2)
						{
							if (!flag5)
							{
								if (webElement2.GetAttribute(StringTable.Lookup(-61938691)) != null)
								{
									// One string-table value is removed from the attribute before
									// the Contains test, so the match ignores that part of the
									// attribute.
									if (webElement2.GetAttribute(StringTable.Lookup(-61938691)).Replace(StringTable.Lookup(-61934561), string.Empty).Contains(StringTable.Lookup(-61938886)))
									{
										flag5 = true;
										BrowserAutomation.FirefoxBrowser.ExecuteScript(string.Format(StringTable.Lookup(-61934465), 0, webElement2.Location.Y - 150), Array.Empty<object>());
										AppController.WaitWhileRunning(3.0);
										BrowserAutomation.DismissPopups();
										webElement2.Click();
										AppController.WaitWhileRunning(10.0);
										break;
									}
								}
							}
						}
					}
					// From here the composer is expected to be open; when neither step succeeded,
					// control goes to the failure path after this block.
					if (flag5)
					{
						// Inside the first element of one tag, an element of one class is checked.
						// When its text lacks a given string the message is treated as not
						// possible and the method fails; when the element is missing this check is
						// skipped entirely.
						IWebElement webElement3 = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61938744), null);
						IWebElement webElement4 = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61934591), webElement3);
						if (webElement4 != null)
						{
							flag = !webElement4.Text.Contains(StringTable.Lookup(-61934560));
							if (flag)
							{
								ActivityLog.AddStatus(StringTable.Lookup(-61934123) + profile.Name);
								// The countdown is shown on the embedded processing form's status
								// label when that form exists, otherwise on the standalone
								// processing form's label.
								AppController.ShowCountdownSeconds(num, (AppController.EmbedProcessingForm != null) ? AppController.EmbedProcessingForm.lblStatus : AppController.ProcessingForm.lblStatus);
								return false;
							}
						}
						// The subject field is the first element with the given name. Failing
						// that, it is the first element of another tag whose attribute,
						// lower-cased, contains that same name string.
						List<IWebElement> list3 = BrowserAutomation.FindElementsByName2(StringTable.Lookup(-61934139), null);
						IWebElement webElement5 = null;
						if (list3.Count > 0)
						{
							webElement5 = list3[0];
						}
						if (webElement5 == null)
						{
							List<IWebElement> list4 = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61934089), null);
							foreach (IWebElement webElement6 in list4)
							{
								if (webElement6.GetAttribute(StringTable.Lookup(-61934085)) != null)
								{
									if (webElement6.GetAttribute(StringTable.Lookup(-61934085)).ToLower().Contains(StringTable.Lookup(-61934139)))
									{
										webElement5 = webElement6;
										break;
									}
								}
							}
						}
						// Without a subject field the send is abandoned, even when the subject
						// text is empty.
						if (webElement5 == null)
						{
							ActivityLog.AddStatus(StringTable.Lookup(-61934123) + profile.Name);
							AppController.ShowCountdownSeconds(num, (AppController.EmbedProcessingForm != null) ? AppController.EmbedProcessingForm.lblStatus : AppController.ProcessingForm.lblStatus);
							return false;
						}
						BrowserAutomation.FindElementByClass(StringTable.Lookup(-61936768), null);
						BrowserAutomation.ClickSecondaryButton();
						BrowserAutomation.FindElementByClass(StringTable.Lookup(-61936768), null);
						// An empty subject is not typed; the field keeps whatever the page put in
						// it.
						if (!string.IsNullOrEmpty(text))
						{
							webElement5.SendKeys(text);
							AppController.WaitWhileRunning(1.0);
						}
						// The body editor is looked up by class, falling back to a tag; it is
						// clicked to take focus and cleared so that any draft text is removed
						// before typing.
						IWebElement webElement7 = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61936672), null);
						if (webElement7 == null)
						{
							webElement7 = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61934103), null);
						}
						if (webElement7 != null)
						{
							webElement7.Click();
							webElement7.Clear();
							AppController.WaitWhileRunning(1.0);
							// The body is split on '\r' first; Split always returns at least one
							// piece, so a length of 1 means there was no '\r', and the body is
							// split on '\n' instead. For example, "Hi\n\nThanks" becomes ["Hi",
							// "", "Thanks"].
							string[] array = text2.Split(new char[]
							{
								'\r'
							});
							if (array.Length <= 1)
							{
								array = text2.Split(new char[]
								{
									'\n'
								});
							}
							// Each non-empty line is typed with two string-table values removed
							// and then Enter; an empty line types Enter only, so blank lines in
							// the template stay blank. "Hi", "", "Thanks" types Hi, Enter, Enter,
							// Thanks, Enter. With about two seconds per line, a ten-line body
							// takes roughly twenty seconds.
							foreach (string text3 in array)
							{
								if (!string.IsNullOrEmpty(text3))
								{
									webElement7.SendKeys(text3.Replace(StringTable.Lookup(-61946391), string.Empty).Replace(StringTable.Lookup(-61945501), string.Empty));
									AppController.WaitWhileRunning(1.0);
									webElement7.SendKeys(Keys.Enter);
								}
								else
								{
									webElement7.SendKeys(Keys.Enter);
								}
								AppController.WaitWhileRunning(1.0);
							}
							BrowserAutomation.FindElementByClass(StringTable.Lookup(-61934182), null);
							// The send control is searched in order: one class, then a second
							// class, then the first element of one tag whose attribute contains a
							// given text. The first hit wins.
							IWebElement webElement8 = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61936768), null);
							if (webElement8 == null)
							{
								webElement8 = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61936732), null);
							}
							if (webElement8 == null)
							{
								List<IWebElement> list5 = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61940747), null);
								foreach (IWebElement webElement9 in list5)
								{
									if (webElement9.GetAttribute(StringTable.Lookup(-61943001)).Contains(StringTable.Lookup(-61936805)))
									{
										webElement8 = webElement9;
										break;
									}
								}
							}
							// If none of those matched, an element of that tag whose trimmed,
							// lower-cased text equals a given string is clicked instead. That path
							// logs success and returns true without the countdown. If nothing
							// matches, control falls through to the failure countdown below.
							if (webElement8 == null)
							{
								List<IWebElement> source = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61940747), null).ToList<IWebElement>();
								if (source != null)
								{
									foreach (IWebElement webElement10 in source)
									{
										if (webElement10.Text.Trim().ToLower().Equals(StringTable.Lookup(-61934163)))
										{
											webElement10.Click();
											AppController.WaitWhileRunning(10.0);
											ActivityLog.AddStatus(StringTable.Lookup(-61934254) + profile.Name);
											return true;
										}
									}
								}
							}
							else
							{
								// The located send control is clicked through ClickElement and
								// given 10 seconds; success is logged and the same 90-second
								// countdown runs before true is returned.
								BrowserAutomation.ClickElement(webElement8);
								AppController.WaitWhileRunning(10.0);
								ActivityLog.AddStatus(StringTable.Lookup(-61934254) + profile.Name);
								AppController.ShowCountdownSeconds(num, (AppController.EmbedProcessingForm != null) ? AppController.EmbedProcessingForm.lblStatus : AppController.ProcessingForm.lblStatus);
								return true;
							}
						}
						// Reached when no body editor was found or no send control matched;
						// nothing was sent.
						AppController.ShowCountdownSeconds(num, (AppController.EmbedProcessingForm != null) ? AppController.EmbedProcessingForm.lblStatus : AppController.ProcessingForm.lblStatus);
						return false;
					}
					// Reached when neither confirmation nor the first scan opened the composer.
					ActivityLog.AddStatus(StringTable.Lookup(-61934123) + profile.Name);
					AppController.ShowCountdownSeconds(num, (AppController.EmbedProcessingForm != null) ? AppController.EmbedProcessingForm.lblStatus : AppController.ProcessingForm.lblStatus);
					return false;
				}
				catch (Exception ex)
				{
					// Exceptions from the page steps are logged in full and then reported as an
					// ordinary failure, so ProcessProfile sees false rather than an exception.
					Exception ex2 = ex;
					ErrorLogger errorLogger = new ErrorLogger(ex2, string.Empty);
					ActivityLog.AddStatus(StringTable.Lookup(-61934123) + profile.Name);
					AppController.ShowCountdownSeconds(num, (AppController.EmbedProcessingForm != null) ? AppController.EmbedProcessingForm.lblStatus : AppController.ProcessingForm.lblStatus);
					return false;
				}
			}
			ActivityLog.AddStatus(StringTable.Lookup(-61934123) + profile.Name);
			AppController.ShowCountdownSeconds(num, (AppController.EmbedProcessingForm != null) ? AppController.EmbedProcessingForm.lblStatus : AppController.ProcessingForm.lblStatus);
			return false;
		}
		catch (Exception)
		{
			// The outer catch covers template substitution and the text replacements; it writes
			// the failure line and runs the countdown, but does not pass the exception to
			// ErrorLogger.
			ActivityLog.AddStatus(StringTable.Lookup(-61934123) + profile.Name);
			AppController.ShowCountdownSeconds(num, (AppController.EmbedProcessingForm != null) ? AppController.EmbedProcessingForm.lblStatus : AppController.ProcessingForm.lblStatus);
			flag = false;
		}
		// Every path inside the try returns directly, so only the outer catch reaches this line,
		// and the result is always false.
		return flag;
	}

	/// <summary>
	/// Sends a connection invitation carrying the template's note. It returns true early when the
	/// page shows a state that needs no invitation, and true after a final send control is clicked.
	/// It returns false when an element with a given id appears after the note is typed, when
	/// nothing matches, when IsRunning is false, or on any exception. The proposal must not be
	/// null, since its ProfileURL is read before the try.
	/// </summary>
	private static bool TrySendInvitation(Profile3 profile, ProposalRecord proposal, InvitationRecord invitation, bool normalizeLineBreaks)
	{
		ActivityLog.AddStatus(StringTable.Lookup(-61934271) + profile.Name);
		AppController.WaitWhileRunning(3.0);
		string text = AppController.ReplaceTemplateTokens(profile.Name, invitation.InvitationNote);
		// When ProfileURL contains a given string, the placeholder is blanked; otherwise the URL
		// is put in its place.
		bool flag = !proposal.ProfileURL.Contains(StringTable.Lookup(-61934234));
		if (flag)
		{
			text = text.Replace(StringTable.Lookup(-61934407), proposal.ProfileURL);
		}
		else
		{
			text = text.Replace(StringTable.Lookup(-61934407), string.Empty);
		}
		// Same normalization as in TrySendMessage: carriage returns become line feeds, then one
		// string-table value is replaced by another.
		if (normalizeLineBreaks)
		{
			text = text.Replace('\r', '\n');
			text = text.Replace(StringTable.Lookup(-61934511), StringTable.Lookup(-61945501));
		}
		try
		{
			BrowserAutomation.DismissPopups();
			new Random().Next(10, 30);
			if (AppController.IsRunning)
			{
				try
				{
					// flag4 records whether the invitation was opened by a direct match on the
					// shared target text; when it stays false, ClickInviteOption runs its
					// fallbacks instead.
					bool flag4 = false;
					// Within the main region, an element whose attribute contains either of two
					// strings and whose trimmed, lower-cased text equals a third counts as already
					// handled. The method returns true there without sending anything.
					IWebElement webElement = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61938744), null);
					List<IWebElement> list = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61940747), webElement);
					if (list != null)
					{
						foreach (IWebElement webElement2 in list)
						{
							if (webElement2.GetAttribute(StringTable.Lookup(-61943001)) != null)
							{
								if (webElement2.GetAttribute(StringTable.Lookup(-61943001)).Contains(StringTable.Lookup(-61934320)) || webElement2.GetAttribute(StringTable.Lookup(-61943001)).Contains(StringTable.Lookup(-61934324)))
								{
									if (webElement2.Text.Trim().ToLower().Equals(StringTable.Lookup(-61934304)))
									{
										return true;
									}
								}
							}
						}
						// Next, an element of one class in that region is clicked to open a menu,
						// and after 10 seconds its nested list items are read. An inner element
						// whose text contains either of two strings also ends the method with
						// true; otherwise the same class is clicked again and 5 seconds allowed.
						webElement = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61934894), webElement);
						if (webElement != null)
						{
							webElement.Click();
							AppController.WaitWhileRunning(10.0);
							webElement = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61934874), webElement);
							webElement = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61933777), webElement);
							List<IWebElement> list2 = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61939461), webElement);
							foreach (IWebElement webElement3 in list2)
							{
								IWebElement webElement4 = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61934968), webElement3);
								if (webElement4 != null)
								{
									if (webElement4.GetAttribute(StringTable.Lookup(-61943001)) != null)
									{
										if (webElement4.Text.Contains(StringTable.Lookup(-61934914)))
										{
											return true;
										}
										if (webElement4.Text.Contains(StringTable.Lookup(-61934944)))
										{
											return true;
										}
									}
								}
							}
							webElement = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61934894), BrowserAutomation.FindElementByTag(StringTable.Lookup(-61938744), null));
							webElement.Click();
							AppController.WaitWhileRunning(5.0);
						}
						// In another region, an element whose trimmed, lower-cased text equals the
						// shared target text is clicked directly; popups are cleared first so the
						// click lands on it.
						IWebElement webElement5 = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61937354), null);
						list = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61940747), webElement5);
						foreach (IWebElement webElement6 in list)
						{
							if (webElement6.Text.Trim().ToLower().Equals(StringTable.Lookup(-61935016)))
							{
								BrowserAutomation.DismissPopups();
								webElement6.Click();
								AppController.WaitWhileRunning(10.0);
								flag4 = true;
								break;
							}
						}
					}
					// Without that direct click, ClickInviteOption walks its fallbacks from the
					// main region. With it, a follow-up dialog has its option with one text
					// clicked, then a further dialog has its target-text element clicked.
					if (!flag4)
					{
						webElement = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61938744), null);
						ClickInviteOption(webElement);
					}
					else
					{
						IWebElement webElement7 = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61935030), null);
						list = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61940747), webElement7);
						if (list != null)
						{
							foreach (IWebElement webElement8 in list)
							{
								if (webElement8.Text.Trim().ToLower().Equals(StringTable.Lookup(-61935002)))
								{
									webElement8.Click();
									AppController.WaitWhileRunning(5.0);
									break;
								}
							}
						}
						IWebElement webElement9 = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61934998), null);
						if (webElement9 != null)
						{
							list = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61940747), webElement9);
							foreach (IWebElement webElement10 in list)
							{
								if (webElement10.Text != null)
								{
									if (webElement10.Text.ToLower().Trim().Equals(StringTable.Lookup(-61935016)))
									{
										webElement10.Click();
										AppController.WaitWhileRunning(10.0);
										break;
									}
								}
							}
						}
					}
					flag4 = true;
					IWebElement webElement11 = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61938744), null);
					webElement11 = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61935030), null);
					webElement11 = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61935030), null);
					// In the dialog region, an element whose text equals a given string is clicked
					// and given 5 seconds before the note field is filled.
					list = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61940747), webElement11);
					if (list != null)
					{
						foreach (IWebElement webElement12 in list)
						{
							if (webElement12.Text.Trim().ToLower().Equals(StringTable.Lookup(-61935093)))
							{
								webElement12.Click();
								AppController.WaitWhileRunning(5.0);
								flag4 = true;
								break;
							}
						}
					}
					// The note is cut to its first 299 characters, so a 350-character note types
					// characters 0 through 298. Nothing is typed when no element has the field id.
					IWebElement webElement13 = BrowserAutomation.FindElementById2(StringTable.Lookup(-61935046), null);
					if (webElement13 != null)
					{
						webElement13.SendKeys((text.Length > 299) ? text.Substring(0, 299) : text);
						AppController.WaitWhileRunning(2.0);
					}
					// If an element with this id is present after typing, the method returns false
					// at once, without clicking a send control or writing the failure line.
					IWebElement webElement14 = BrowserAutomation.FindElementById2(StringTable.Lookup(-61940777), null);
					if (webElement14 != null)
					{
						return false;
					}
					// Finally, an element of that tag anywhere on the page whose trimmed,
					// lower-cased text equals one of three strings is clicked. The third is the
					// same text TrySendMessage uses for its last-resort send, and success is
					// logged with the prospect's name.
					list = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61940747), null);
					if (list != null)
					{
						foreach (IWebElement webElement15 in list)
						{
							if (webElement15.Text.Trim().ToLower().Equals(StringTable.Lookup(-61934635)) || webElement15.Text.Trim().ToLower().Equals(StringTable.Lookup(-61934641)) || webElement15.Text.Trim().ToLower().Equals(StringTable.Lookup(-61934163)))
							{
								webElement15.Click();
								AppController.WaitWhileRunning(10.0);
								ActivityLog.AddStatus(StringTable.Lookup(-61934604) + profile.Name);
								return true;
							}
						}
					}
				}
				catch (Exception)
				{
					// Failures in the page steps are logged as a failed invitation for this
					// prospect without passing the exception to ErrorLogger.
					ActivityLog.AddStatus(StringTable.Lookup(-61934616) + profile.Name);
					return false;
				}
				// Reached when no final send control matched; the note may have been typed, but
				// nothing was sent.
				return false;
			}
		}
		catch (Exception)
		{
			ActivityLog.AddStatus(StringTable.Lookup(-61934616) + profile.Name);
			return false;
		}
		// Reached only when IsRunning was false; nothing was done in the browser.
		ActivityLog.AddStatus(StringTable.Lookup(-61934616) + profile.Name);
		return false;
	}

	/// <summary>
	/// Tries several ways, in order, to find and click the control with the shared target text in
	/// or near container, stopping once flag is set. It returns nothing, so a caller cannot tell
	/// whether any click happened. Each click is followed by a fixed wait so the next search sees
	/// the updated page.
	/// </summary>
	public static void ClickConnectButton(IWebElement container)
	{
		IWebElement webElement = null;
		bool flag = false;
		// Stage one matches elements of one tag under container by Contains on text passed through
		// NormalizeForSearch, lower-cased and trimmed. Only when that tag yields no elements at
		// all is the second tag searched, with exact equality on an attribute. If the first tag
		// exists but none matches, the attribute search is skipped and stage two runs.
		List<IWebElement> list = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61934707), container);
		if (list.Count > 0)
		{
			foreach (IWebElement webElement2 in list)
			{
				if (AppController.NormalizeForSearch(webElement2.Text).ToLower().Trim().Contains(StringTable.Lookup(-61935016)))
				{
					BrowserAutomation.ClickElement(webElement2);
					AppController.WaitWhileRunning(10.0);
					flag = true;
					break;
				}
			}
		}
		else
		{
			list = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61934968), container);
			foreach (IWebElement webElement3 in list)
			{
				bool flag4 = webElement3.GetAttribute(StringTable.Lookup(-61934687)) != null;
				if (flag4)
				{
					if (webElement3.GetAttribute(StringTable.Lookup(-61934687)).ToLower().Equals(StringTable.Lookup(-61935016)))
					{
						BrowserAutomation.ClickElement(webElement3);
						AppController.WaitWhileRunning(10.0);
						flag = true;
						break;
					}
				}
			}
		}
		// Stage two looks inside an element of one class for an element whose lower-cased, trimmed
		// text equals the target text exactly.
		if (!flag)
		{
			IWebElement webElement4 = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61934759), container);
			if (webElement4 != null)
			{
				List<IWebElement> list2 = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61940747), webElement4);
				foreach (IWebElement webElement5 in list2)
				{
					if (webElement5.Text != null)
					{
						if (webElement5.Text.ToLower().Trim().Equals(StringTable.Lookup(-61935016)))
						{
							BrowserAutomation.ClickElement(webElement5);
							AppController.WaitWhileRunning(10.0);
							flag = true;
							break;
						}
					}
				}
			}
		}
		// Stage three opens the overflow menu in the main region, as TrySendInvitation does. An
		// item whose inner element text contains one string and not another has the second inner
		// element of that tag clicked. The [1] index needs at least two such elements, and with no
		// break every matching item is clicked.
		if (!flag)
		{
			IWebElement webElement6 = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61938744), null);
			webElement6 = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61934894), webElement6);
			if (webElement6 != null)
			{
				BrowserAutomation.ClickElement(webElement6);
				AppController.WaitWhileRunning(10.0);
				webElement6 = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61934874), webElement6);
				webElement6 = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61933777), webElement6);
				List<IWebElement> list3 = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61939461), webElement6);
				foreach (IWebElement webElement7 in list3)
				{
					IWebElement webElement8 = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61934968), webElement7);
					if (webElement8 != null)
					{
						if (webElement8.GetAttribute(StringTable.Lookup(-61943001)) != null)
						{
							if (webElement8.Text.Contains(StringTable.Lookup(-61934721)))
							{
								if (!webElement8.Text.Contains(StringTable.Lookup(-61934751)))
								{
									webElement8 = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61934968), webElement7)[1];
									BrowserAutomation.ScrollToElement(webElement8);
									BrowserAutomation.ClickElement(webElement8);
									AppController.WaitWhileRunning(10.0);
									flag = true;
								}
							}
						}
					}
				}
			}
			else
			{
				// With no overflow menu, a chain of class lookups from the second region leads to
				// a control that is scrolled into view and clicked. If that throws, a sibling
				// class is tried along the same chain.
				IWebElement webElement9 = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61937354), null);
				webElement9 = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61934759), webElement9);
				webElement9 = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61934828), webElement9);
				if (webElement9 != null)
				{
					try
					{
						BrowserAutomation.ScrollToElement(webElement9);
						BrowserAutomation.ClickElement(webElement9);
					}
					catch (Exception)
					{
						webElement9 = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61937354), null);
						webElement9 = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61934759), webElement9);
						webElement9 = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61934796), webElement9);
						BrowserAutomation.ScrollToElement(webElement9);
						BrowserAutomation.ClickElement(webElement9);
					}
					AppController.WaitWhileRunning(5.0);
					// After 5 seconds the option list is found with Selenium's own FindElement. It
					// throws NoSuchElementException instead of returning null, so a missing list
					// ends the method with an exception.
					webElement9 = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61937354), null);
					webElement9 = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61934759), webElement9);
					webElement9 = webElement9.FindElement(By.ClassName(StringTable.Lookup(-61934803)));
					if (webElement9 != null)
					{
						// Items are checked until one is handled. Text that contains one string
						// and lacks another marks the target item; otherwise the item's attribute,
						// lower-cased, is tested for the target text. The click goes to the item's
						// first inner element of the clickable tag, then through other tags, and
						// last to the item itself.
						List<IWebElement> list4 = webElement9.FindElements(By.TagName(StringTable.Lookup(-61939461))).ToList<IWebElement>();
						if (list4.Count > 0)
						{
							foreach (IWebElement webElement10 in list4)
							{
								if (!flag)
								{
									if (webElement10.Text.Contains(StringTable.Lookup(-61934721)))
									{
										if (!webElement10.Text.Contains(StringTable.Lookup(-61934751)))
										{
											IWebElement webElement11 = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61940747), webElement10);
											if (webElement11 != null)
											{
												BrowserAutomation.ClickElement(webElement11);
											}
											else
											{
												IWebElement webElement12 = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61934968), webElement10);
												if (webElement12 != null)
												{
													webElement12 = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61940747), webElement12);
													if (webElement12 != null)
													{
														BrowserAutomation.ClickElement(webElement12);
													}
													else
													{
														webElement12 = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61934968), webElement10);
														BrowserAutomation.ClickElement(webElement12);
													}
												}
												else
												{
													BrowserAutomation.ClickElement(webElement10);
												}
											}
											// After the click, the follow-up dialogs are answered
											// in the same order TrySendInvitation uses when flag4
											// is set: first the option with one text, then the
											// target text in a further dialog. break then stops
											// the item loop.
											AppController.WaitWhileRunning(2.0);
											flag = true;
											webElement = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61935030), null);
											list4 = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61940747), webElement);
											if (list4 != null)
											{
												foreach (IWebElement webElement13 in list4)
												{
													if (webElement13.Text.Trim().ToLower().Equals(StringTable.Lookup(-61935002)))
													{
														BrowserAutomation.ClickElement(webElement13);
														AppController.WaitWhileRunning(5.0);
														flag = true;
														break;
													}
												}
											}
											IWebElement webElement14 = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61934998), null);
											if (webElement14 != null)
											{
												list4 = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61940747), webElement14);
												foreach (IWebElement webElement15 in list4)
												{
													if (webElement15.Text != null)
													{
														if (webElement15.Text.ToLower().Trim().Equals(StringTable.Lookup(-61935016)))
														{
															BrowserAutomation.ClickElement(webElement15);
															AppController.WaitWhileRunning(10.0);
															break;
														}
													}
												}
											}
											break;
										}
									}
									else
									{
										if (webElement10.GetAttribute(StringTable.Lookup(-61938691)) != null && webElement10.GetAttribute(StringTable.Lookup(-61938691)).ToLower().Contains(StringTable.Lookup(-61935016)))
										{
											if (!webElement10.Text.Contains(StringTable.Lookup(-61934751)))
											{
												IWebElement webElement11 = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61940747), webElement10);
												if (webElement11 != null)
												{
													BrowserAutomation.ClickElement(webElement11);
												}
												else
												{
													BrowserAutomation.ClickElement(webElement10);
												}
												AppController.WaitWhileRunning(2.0);
												flag = true;
												webElement = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61935030), null);
												list4 = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61940747), webElement);
												if (list4 != null)
												{
													foreach (IWebElement webElement16 in list4)
													{
														if (webElement16.Text.Trim().ToLower().Equals(StringTable.Lookup(-61935002)))
														{
															BrowserAutomation.ClickElement(webElement16);
															AppController.WaitWhileRunning(5.0);
															flag = true;
															break;
														}
													}
												}
												IWebElement webElement17 = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61934998), null);
												if (webElement17 != null)
												{
													list4 = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61940747), webElement17);
													foreach (IWebElement webElement18 in list4)
													{
														if (webElement18.Text != null)
														{
															if (webElement18.Text.ToLower().Trim().Equals(StringTable.Lookup(-61935016)))
															{
																BrowserAutomation.ClickElement(webElement18);
																AppController.WaitWhileRunning(10.0);
																break;
															}
														}
													}
												}
												break;
											}
										}
									}
								}
							}
						}
						else
						{
							// When the list has no items, its direct elements of the clickable tag
							// are searched by text instead, using the same include and exclude
							// strings.
							List<IWebElement> list5 = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61940747), webElement9);
							if (list5.Count > 0)
							{
								foreach (IWebElement webElement10 in list5)
								{
									if (webElement10.Text.Contains(StringTable.Lookup(-61934721)))
									{
										if (!webElement10.Text.Contains(StringTable.Lookup(-61934751)))
										{
											IWebElement webElement19 = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61940747), webElement10);
											BrowserAutomation.ClickElement(webElement19);
											AppController.WaitWhileRunning(2.0);
											flag = true;
											IWebElement webElement20 = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61934998), null);
											if (webElement20 != null)
											{
												list5 = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61940747), webElement20);
												foreach (IWebElement webElement21 in list5)
												{
													if (webElement21.Text != null)
													{
														if (webElement21.Text.ToLower().Trim().Equals(StringTable.Lookup(-61935016)))
														{
															BrowserAutomation.ClickElement(webElement21);
															AppController.WaitWhileRunning(10.0);
															break;
														}
													}
												}
											}
											break;
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Uses the same staged search as ClickConnectButton and is called by TrySendInvitation when no
	/// direct match was found. Stage three breaks after the first matching item and does not
	/// scroll. The no-menu branch clicks a control picked by attribute in the second region, then
	/// looks for the option list under several classes in turn.
	/// </summary>
	public static void ClickInviteOption(IWebElement container)
	{
		bool flag = false;
		// As in ClickConnectButton, the attribute search on the second tag runs only when the
		// first tag has no elements under container at all.
		List<IWebElement> list = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61934707), container);
		if (list.Count > 0)
		{
			foreach (IWebElement webElement in list)
			{
				if (AppController.NormalizeForSearch(webElement.Text).ToLower().Trim().Contains(StringTable.Lookup(-61935016)))
				{
					BrowserAutomation.ClickElement(webElement);
					AppController.WaitWhileRunning(10.0);
					flag = true;
					break;
				}
			}
		}
		else
		{
			list = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61934968), container);
			foreach (IWebElement webElement2 in list)
			{
				if (webElement2.GetAttribute(StringTable.Lookup(-61934687)) != null)
				{
					if (webElement2.GetAttribute(StringTable.Lookup(-61934687)).ToLower().Equals(StringTable.Lookup(-61935016)))
					{
						BrowserAutomation.ClickElement(webElement2);
						AppController.WaitWhileRunning(10.0);
						flag = true;
						break;
					}
				}
			}
		}
		if (!flag)
		{
			IWebElement webElement3 = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61934759), container);
			if (webElement3 != null)
			{
				List<IWebElement> list2 = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61940747), webElement3);
				foreach (IWebElement webElement4 in list2)
				{
					if (webElement4.Text != null)
					{
						if (webElement4.Text.ToLower().Trim().Equals(StringTable.Lookup(-61935016)))
						{
							BrowserAutomation.ClickElement(webElement4);
							AppController.WaitWhileRunning(10.0);
							flag = true;
							break;
						}
					}
				}
			}
		}
		if (!flag)
		{
			IWebElement webElement5 = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61938744), null);
			webElement5 = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61934894), webElement5);
			if (webElement5 != null)
			{
				BrowserAutomation.ClickElement(webElement5);
				AppController.WaitWhileRunning(10.0);
				webElement5 = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61934874), webElement5);
				webElement5 = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61933777), webElement5);
				List<IWebElement> list3 = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61939461), webElement5);
				foreach (IWebElement webElement6 in list3)
				{
					IWebElement webElement7 = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61934968), webElement6);
					if (webElement7 != null)
					{
						if (webElement7.GetAttribute(StringTable.Lookup(-61943001)) != null)
						{
							if (webElement7.Text.Contains(StringTable.Lookup(-61934721)))
							{
								if (!webElement7.Text.Contains(StringTable.Lookup(-61934751)))
								{
									// The second inner element of that tag is the one clicked, so
									// each matching item needs at least two of them; break stops
									// after the first match.
									webElement7 = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61934968), webElement6)[1];
									BrowserAutomation.ClickElement(webElement7);
									AppController.WaitWhileRunning(10.0);
									flag = true;
									break;
								}
							}
						}
					}
				}
			}
			else
			{
				IWebElement webElement8 = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61937354), null);
				if (webElement8 != null)
				{
					// Exceptions while finding or clicking the opening control are swallowed so
					// the list search below still runs.
					try
					{
						List<IWebElement> list4 = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61940747), webElement8);
						bool flag17 = false;
						foreach (IWebElement webElement9 in list4)
						{
							if (!flag17)
							{
								// The first element of the clickable tag whose attribute contains
								// a given class string is clicked, and flag17 stops the loop from
								// clicking another.
								if (webElement9.GetAttribute(StringTable.Lookup(-61943001)).Contains(StringTable.Lookup(-61934828)))
								{
									flag17 = true;
									BrowserAutomation.ClickElement(webElement9);
									break;
								}
							}
						}
					}
					catch (Exception)
					{
					}
					// The list container is looked up by one class anywhere on the page, then by
					// two further classes inside the region; the first hit is used.
					IWebElement webElement10 = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61937354), null);
					webElement8 = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61934759), null);
					if (webElement8 == null)
					{
						webElement8 = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61935376), webElement10);
					}
					if (webElement8 == null)
					{
						webElement8 = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61935466), webElement10);
					}
					if (webElement8 != null)
					{
						List<IWebElement> list3 = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61939461), webElement8);
						if (list3.Count > 0)
						{
							foreach (IWebElement webElement11 in list3)
							{
								if (!flag)
								{
									if (webElement11.Text.Contains(StringTable.Lookup(-61934721)))
									{
										if (!webElement11.Text.Contains(StringTable.Lookup(-61934751)))
										{
											IWebElement webElement12 = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61940747), webElement11);
											if (webElement12 != null)
											{
												BrowserAutomation.ClickElement(webElement12);
											}
											else
											{
												// When the item has no element of the clickable tag,
												// every element of the other tag inside it is
												// clicked in turn.
												List<IWebElement> list5 = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61934968), webElement11);
												foreach (IWebElement webElement13 in list5)
												{
													BrowserAutomation.ClickElement(webElement13);
												}
											}
											AppController.WaitWhileRunning(2.0);
											flag = true;
											IWebElement webElement14 = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61935030), null);
											list3 = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61940747), webElement14);
											if (list3 != null)
											{
												foreach (IWebElement webElement15 in list3)
												{
													if (webElement15.Text.Trim().ToLower().Equals(StringTable.Lookup(-61935002)))
													{
														BrowserAutomation.ClickElement(webElement15);
														AppController.WaitWhileRunning(5.0);
														flag = true;
														break;
													}
												}
											}
											IWebElement webElement16 = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61934998), null);
											if (webElement16 != null)
											{
												list3 = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61940747), webElement16);
												foreach (IWebElement webElement17 in list3)
												{
													if (webElement17.Text != null)
													{
														if (webElement17.Text.ToLower().Trim().Equals(StringTable.Lookup(-61935016)))
														{
															BrowserAutomation.ClickElement(webElement17);
															AppController.WaitWhileRunning(10.0);
															break;
														}
													}
												}
											}
											break;
										}
									}
									else
									{
										// Items that fail the text test are checked by attribute.
										// Here the exclusion test also reads the attribute, where
										// ClickConnectButton tests the item's text.
										if (webElement11.GetAttribute(StringTable.Lookup(-61938691)) != null && webElement11.GetAttribute(StringTable.Lookup(-61938691)).ToLower().Contains(StringTable.Lookup(-61935016)))
										{
											if (!webElement11.GetAttribute(StringTable.Lookup(-61938691)).Contains(StringTable.Lookup(-61934751)))
											{
												IWebElement webElement12 = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61940747), webElement11);
												if (webElement12 != null)
												{
													BrowserAutomation.ClickElement(webElement12);
												}
												else
												{
													List<IWebElement> list6 = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61934968), webElement11);
													foreach (IWebElement webElement18 in list6)
													{
														BrowserAutomation.ClickElement(webElement18);
													}
												}
												AppController.WaitWhileRunning(2.0);
												flag = true;
												IWebElement webElement19 = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61935030), null);
												list3 = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61940747), webElement19);
												if (list3.Count > 0)
												{
													foreach (IWebElement webElement20 in list3)
													{
														if (webElement20.Text.Trim().ToLower().Equals(StringTable.Lookup(-61935002)))
														{
															BrowserAutomation.ClickElement(webElement20);
															AppController.WaitWhileRunning(5.0);
															flag = true;
															break;
														}
													}
												}
												IWebElement webElement21 = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61934998), null);
												if (webElement21 != null)
												{
													list3 = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61940747), webElement21);
													foreach (IWebElement webElement22 in list3)
													{
														if (webElement22.Text != null)
														{
															if (webElement22.Text.ToLower().Trim().Equals(StringTable.Lookup(-61935016)))
															{
																BrowserAutomation.ClickElement(webElement22);
																AppController.WaitWhileRunning(5.0);
																break;
															}
														}
													}
												}
												break;
											}
										}
									}
								}
							}
						}
						else
						{
							// When the container has no list items, its elements of the clickable
							// tag are searched directly by their text.
							List<IWebElement> list7 = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61940747), webElement8);
							if (list7.Count > 0)
							{
								foreach (IWebElement webElement23 in list7)
								{
									if (webElement23.Text.Contains(StringTable.Lookup(-61934721)))
									{
										if (!webElement23.Text.Contains(StringTable.Lookup(-61934751)))
										{
											IWebElement webElement24 = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61940747), webElement23);
											BrowserAutomation.ClickElement(webElement24);
											AppController.WaitWhileRunning(2.0);
											flag = true;
											IWebElement webElement25 = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61934998), null);
											if (webElement25 != null)
											{
												list7 = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61940747), webElement25);
												foreach (IWebElement webElement26 in list7)
												{
													if (webElement26.Text != null)
													{
														if (webElement26.Text.ToLower().Trim().Equals(StringTable.Lookup(-61935016)))
														{
															BrowserAutomation.ClickElement(webElement26);
															AppController.WaitWhileRunning(10.0);
															break;
														}
													}
												}
											}
											break;
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Returns the first template whose Keywords equal the proposal's JobType once both are
	/// lower-cased, trimmed and stripped of one string-table value; null when none match or the
	/// list is empty. The comparison is whole-value equality, not containment, so JobType "Data
	/// Entry " matches Keywords "data entry" after lower-casing and trimming. A null JobType or
	/// Keywords throws.
	/// </summary>
	public static InvitationRecord FindMatchingTemplate(ProposalRecord proposal, List<InvitationRecord> templates)
	{
		foreach (InvitationRecord template in templates)
		{
			if (proposal.JobType.ToLower().Trim().Replace(StringTable.Lookup(-61942334), string.Empty).Equals(template.Keywords.ToLower().Trim().Replace(StringTable.Lookup(-61942334), string.Empty)))
			{
				return template;
			}
		}
		return null;
	}
}
