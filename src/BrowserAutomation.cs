/*
 * Starts a Firefox session through Selenium, docks its window inside a panel of the host form, and
 * then drives a web page by finding elements and clicking them through script. StartBrowser must
 * run first, because it opens the SQLite connections that the other methods read accounts and
 * variables from, and it sets the static FirefoxBrowser that every helper checks before falling
 * back to ChromeBrowser. NavigateTo and TryLogin sign in with stored accounts, and
 * ReadProfileIdentifier then saves the user's profile address. TryConfirmAction, TrySubmitForm and
 * TryClickNext each walk a ladder of fallback element searches until one click succeeds.
 * CreateHttpSession copies the browser's cookies and user agent into an HTTP helper so that later
 * requests share the session. All pauses go through AppController.WaitWhileRunning, and the
 * element finders return null or an empty list instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Windows.Forms;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Firefox;
using OpenQA.Selenium.Remote;
using Cookie = OpenQA.Selenium.Cookie;

/// <summary>
/// A static-only wrapper around one browser session: all state lives in the two static driver
/// fields, so every method acts on the same session.
/// </summary>
internal sealed class BrowserAutomation
{
	/// <summary>
	/// Non-null once StartBrowser has created a session. Every method tests it first, so Firefox
	/// takes precedence whenever both fields are set. TrySubmitForm, ClickSecondaryButton and the
	/// URL check in NavigateTo cast this field directly and require it to be set.
	/// </summary>
	public static FirefoxDriver FirefoxBrowser;

	/// <summary>
	/// Used only as the fallback when FirefoxBrowser is null; this class never assigns it.
	/// </summary>
	public static ChromeDriver ChromeBrowser;

	/// <summary>
	/// Counts the contact-detail fetches of this run; ConnectionAutomation.fetchContactinformation
	/// raises it and returns an empty result once it reaches 9.
	/// </summary>
	public static int ProcessLimit;

	/// <summary>
	/// Prepares settings and storage, then launches Firefox with a temporary profile and remembers
	/// the processes it spawned. The port argument is replaced before use, by 2828 or by the value
	/// in the port file. dataFolder picks the base folder for files and the profile argument,
	/// defaulting to the startup path. driverFolder picks where the driver executable lives. The
	/// method throws when neither browser binary location exists or the port file is not numeric.
	/// </summary>
	public static void StartBrowser(int port, string dataFolder, string driverFolder)
	{
		// text is the base folder for every relative file path below; a null or empty dataFolder
		// means the application's startup folder.
		string text = (string.IsNullOrEmpty(dataFolder) ? Application.StartupPath : dataFolder);
		if (!string.IsNullOrEmpty(dataFolder))
		{
			// This setup runs before the early return below, so a second call made while a browser
			// is running still re-points the three shared SQLite connections based on the chosen
			// folder. Both branches do the same work and differ only in the folder spliced into
			// the path.
			AppController.SetConnectionString(StringTable.Lookup(-61945641) + dataFolder + StringTable.Lookup(-61945660));
			AppController.Database = new SQLiteConnection(AppController.GetConnectionString());
			VariableStore.Connection = new SQLiteConnection(AppController.GetConnectionString());
			AccountData.Connection = new SQLiteConnection(AppController.GetConnectionString());
		}
		else
		{
			AppController.SetConnectionString(StringTable.Lookup(-61945641) + Application.StartupPath + StringTable.Lookup(-61945660));
			AppController.Database = new SQLiteConnection(AppController.GetConnectionString());
			VariableStore.Connection = new SQLiteConnection(AppController.GetConnectionString());
			AccountData.Connection = new SQLiteConnection(AppController.GetConnectionString());
		}
		try
		{
			// Removes a folder under the base path before launch. Failures such as a locked file
			// are ignored so that startup continues.
			if (Directory.Exists(text + StringTable.Lookup(-61974771)))
			{
				Directory.Delete(text + StringTable.Lookup(-61974771), true);
			}
		}
		catch (Exception ex)
		{
		}
		// The port starts at 2828, and the text of the port file replaces it when that file
		// exists. Convert.ToInt32 throws on non-numeric text, which ends StartBrowser before any
		// browser starts. For example, a file containing 4444 gives port 4444.
		port = 2828;
		if (File.Exists(text + StringTable.Lookup(-61974748)))
		{
			port = Convert.ToInt32(File.ReadAllText(text + StringTable.Lookup(-61974748)));
			if (File.Exists(text + StringTable.Lookup(-61975331)))
			{
				// The Contains check on the looked-up marker means the port line is appended to
				// the second file only once, so repeated starts do not add duplicates.
				if (!File.ReadAllText(text + StringTable.Lookup(-61975331)).Contains(StringTable.Lookup(-61975310)))
				{
					File.AppendAllText(text + StringTable.Lookup(-61975331), Environment.NewLine + StringTable.Lookup(-61975316) + port.ToString() + StringTable.Lookup(-61975416));
				}
			}
		}
		// A session already exists, so nothing new is launched; the connection and file steps
		// above have still run.
		if (FirefoxBrowser != null)
		{
			return;
		}
		try
		{
			// Before a new launch, kills every process with one of two names, the name chosen by
			// whether a data folder was given. Each Kill failure is logged and the loop moves on.
			Process[] array = ((string.IsNullOrEmpty(dataFolder) ? Process.GetProcessesByName(StringTable.Lookup(-61975380)) : Process.GetProcessesByName(StringTable.Lookup(-61975361))));
			foreach (Process process in array)
			{
				try
				{
					process.Kill();
				}
				catch (Exception ex2)
				{
					new ErrorLogger(ex2, string.Empty);
				}
			}
		}
		catch (Exception ex3)
		{
		}
		// The process array is fetched here, when the query is built, and only the Id projection
		// is deferred. This makes it a true before-launch snapshot for the comparison after the
		// driver starts.
		IEnumerable<int> enumerable = from runningProcess in Process.GetProcessesByName(StringTable.Lookup(-61975463))
			select runningProcess.Id;
		// The stored variable holds the IDs saved by the previous launch. TryParse drops parts
		// that are not numbers, so "12,ab,40" yields [12, 40].
		string value = VariableStore.GetVariableByName(StringTable.Lookup(-61975477)).Value;
		if (!string.IsNullOrEmpty(value))
		{
			List<int> list = value.Split(new char[] { ',' }).SelectMany<string, int>(delegate (string part)
			{
				int parsedId;
				return int.TryParse(part, out parsedId) ? new int[] { parsedId } : new int[0];
			}).ToList<int>();
			if (list.Count > 0)
			{
				foreach (Process process2 in Process.GetProcessesByName(StringTable.Lookup(-61975463)))
				{
					// With a data folder, every process of that name is killed. Without one, only
					// processes whose IDs were stored last time are killed, and other instances
					// keep running.
					if (list.Contains(process2.Id) || !string.IsNullOrEmpty(dataFolder))
					{
						try
						{
							process2.Kill();
						}
						catch (Exception ex4)
						{
						}
					}
				}
			}
		}
		// text2 is the folder holding the driver executable: the given driverFolder or the
		// assembly's own folder, plus a looked-up sub path. The two CreateDefaultService calls
		// differ only in the executable name passed.
		string text2 = ((string.IsNullOrEmpty(driverFolder) ? Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) : driverFolder)) + StringTable.Lookup(-61940704);
		FirefoxDriverService firefoxDriverService = (string.IsNullOrEmpty(driverFolder) ? FirefoxDriverService.CreateDefaultService(text2, StringTable.Lookup(-61975533)) : FirefoxDriverService.CreateDefaultService(text2, StringTable.Lookup(-61975430)));
		// Two fixed binary locations are tried in order. If neither exists, the method throws
		// before a driver starts and FirefoxBrowser stays null.
		if (File.Exists(StringTable.Lookup(-61975539)))
		{
			firefoxDriverService.FirefoxBinaryPath = StringTable.Lookup(-61975539);
		}
		else if (File.Exists(StringTable.Lookup(-61975078)))
		{
			firefoxDriverService.FirefoxBinaryPath = StringTable.Lookup(-61975078);
		}
		else
		{
			throw new Exception(StringTable.Lookup(-61975151));
		}
		firefoxDriverService.HideCommandPromptWindow = true;
		// The same port goes to the driver service and into a profile preference, so both ends
		// agree on the communication port.
		firefoxDriverService.BrowserCommunicationPort = port;
		FirefoxOptions firefoxOptions = new FirefoxOptions();
		new FirefoxProfileManager();
		FirefoxProfile firefoxProfile = new FirefoxProfile();
		// DeleteAfterUse makes the temporary profile disposable at quit, so the preferences set
		// here do not carry over between runs.
		firefoxProfile.DeleteAfterUse = true;
		firefoxProfile.SetPreference(StringTable.Lookup(-61975130), true);
		firefoxProfile.SetPreference(StringTable.Lookup(-61975232), port);
		firefoxProfile.SetPreference(StringTable.Lookup(-61975187), false);
		firefoxOptions.Profile = firefoxProfile;
		firefoxOptions.LogLevel = FirefoxDriverLogLevel.Debug;
		firefoxOptions.AddArgument(StringTable.Lookup(-61975292));
		firefoxOptions.AddArgument(StringTable.Lookup(-61975247));
		// Adds a switch together with a path under the base folder, so the browser is pointed at
		// that location.
		firefoxOptions.AddArguments(new string[]
		{
			StringTable.Lookup(-61975249),
			text + StringTable.Lookup(-61975856)
		});
		// The 300-second command timeout lets any single WebDriver command block for up to five
		// minutes before it throws.
		FirefoxBrowser = new FirefoxDriver(firefoxDriverService, firefoxOptions, TimeSpan.FromSeconds(300.0));
		// list2 holds only the processes started by this launch: the after-launch IDs minus the
		// snapshot. For example, before {10, 20} and after {10, 20, 31, 32} gives [31, 32].
		List<int> list2 = (from runningProcess in Process.GetProcessesByName(StringTable.Lookup(-61975463))
			select runningProcess.Id).Except(enumerable).ToList<int>();
		// Docking happens only when the host form supplies a panel. With a null panel the browser
		// stays a separate window, but the IDs are still saved.
		Panel panel = ActivityLog.GetBrowserPanel();
		if (panel != null)
		{
			foreach (int num in list2)
			{
				Process processById = Process.GetProcessById(num);
				if (processById.ProcessName.Contains(StringTable.Lookup(-61975463)))
				{
					try
					{
						// Processes without a top-level window report a zero handle and are
						// skipped. ShowWindow with command 5 shows the window, SetParent moves it
						// inside the panel, and MoveWindow sizes it to the panel one pixel below
						// the top.
						if (processById.MainWindowHandle.ToInt32() > 0)
						{
							ShowWindow(processById.MainWindowHandle, 5);
							SetParent(processById.MainWindowHandle, panel.Handle);
							MoveWindow(processById.MainWindowHandle, 0, 1, panel.Width, panel.Height, true);
						}
					}
					catch (Exception ex5)
					{
					}
				}
			}
		}
		// Persists the new IDs so that the next launch without a data folder kills exactly these.
		// The next launch splits the stored value on commas, so the looked-up join separator has
		// to match.
		string text3 = string.Join(StringTable.Lookup(-61945477), (from processId in list2.ToList<int>()
			select processId.ToString()).ToArray<string>());
		VariableStore.UpsertVariable(StringTable.Lookup(-61975477), text3);
	}

	/// <summary>
	/// Navigates the active browser to url and waits waitSeconds. When ensureLoggedIn is set and
	/// url contains a marker, it checks whether the session is signed in; if not, it signs in with
	/// the first stored account and loads url again. It throws when that sign-in fails, and with no
	/// stored accounts it returns without signing in.
	/// </summary>
	public static void NavigateTo(string url, int waitSeconds, bool ensureLoggedIn)
	{
		try
		{
			if (FirefoxBrowser != null)
			{
				FirefoxBrowser.Navigate().GoToUrl(url);
			}
			else
			{
				ChromeBrowser.Navigate().GoToUrl(url);
			}
			AppController.WaitWhileRunning((double)waitSeconds);
			if (ensureLoggedIn && url.Contains(StringTable.Lookup(-61974756)))
			{
				// The current-URL check reads FirefoxBrowser directly. When the URL already holds
				// the second marker, the sign-in check is skipped.
				if (!FirefoxBrowser.Url.ToString().Contains(StringTable.Lookup(-61961813)))
				{
					// The presence of this class is the same signed-in test TryLogin uses; finding
					// it means there is nothing to do.
					IWebElement webElement = FindElementByClass(StringTable.Lookup(-61940432), null);
					if (webElement != null)
					{
						return;
					}
					if (AccountData.GetAllAccounts().Count > 0)
					{
						// Only the first stored account is tried. GetAllAccounts is queried twice,
						// once for the count and once for the record.
						AccountRecord2 account = AccountData.GetAllAccounts()[0];
						bool flag = TryLogin(account.UserName, account.Password);
						if (flag)
						{
							if (FirefoxBrowser != null)
							{
								FirefoxBrowser.Navigate().GoToUrl(url);
							}
							else
							{
								ChromeBrowser.Navigate().GoToUrl(url);
							}
							AppController.WaitWhileRunning((double)waitSeconds);
						}
						else
						{
							throw new Exception(StringTable.Lookup(-61975858));
						}
					}
				}
			}
		}
		catch (Exception)
		{
			throw;
		}
	}

	/// <summary>
	/// Builds an HTTP helper that carries the browser session: cookies and user agent come from
	/// Firefox if it is running, otherwise from Chrome, and with no browser the helper is returned
	/// empty. It can also capture one cookie's value and build AppController.TimeZoneSuffix from
	/// two named fields on the current page.
	/// </summary>
	public static JalnotecHttpHelper CreateHttpSession(bool captureSessionValue)
	{
		// Sets the protocol process-wide, so it applies to all later ServicePointManager
		// connections and not only to this helper.
		ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
		JalnotecHttpHelper jalnotecHttpHelper = new JalnotecHttpHelper();
		if (FirefoxBrowser != null)
		{
			ReadOnlyCollection<Cookie> allCookies = FirefoxBrowser.Manage().Cookies.AllCookies;
			jalnotecHttpHelper.UserAgent = FirefoxBrowser.ExecuteScript(StringTable.Lookup(-61975919), new object[0]).ToString();
			// Only Name and Value are copied. Domain, path, expiry and secure flags of the browser
			// cookies are left unset on the System.Net cookies.
			jalnotecHttpHelper.gCookies = new CookieCollection();
			foreach (Cookie cookie in allCookies)
			{
				jalnotecHttpHelper.gCookies.Add(new System.Net.Cookie
				{
					Name = cookie.Name,
					Value = cookie.Value
				});
				// With captureSessionValue set, each cookie whose name contains the marker
				// overwrites AppController.LastError with its value minus a looked-up substring.
				// When several cookies match, the last one wins.
				if (captureSessionValue && cookie.Name.ToString().Contains(StringTable.Lookup(-61975873)))
				{
					AppController.LastError = cookie.Value.Replace(StringTable.Lookup(-61945485), string.Empty);
				}
			}
		}
		else if (ChromeBrowser != null)
		{
			// For Chrome, null entries are filtered out before copying.
			IEnumerable<Cookie> enumerable = ChromeBrowser.Manage().Cookies.AllCookies.Where(item => item != null);
			jalnotecHttpHelper.UserAgent = ChromeBrowser.ExecuteScript(StringTable.Lookup(-61975919), new object[0]).ToString();
			jalnotecHttpHelper.gCookies = new CookieCollection();
			foreach (Cookie cookie2 in enumerable)
			{
				jalnotecHttpHelper.gCookies.Add(new System.Net.Cookie
				{
					Name = cookie2.Name,
					Value = cookie2.Value
				});
				if (captureSessionValue && cookie2.Name.ToString().Contains(StringTable.Lookup(-61975873)))
				{
					AppController.LastError = cookie2.Value.Replace(StringTable.Lookup(-61945485), string.Empty);
				}
			}
		}
		// Runs for either browser. The suffix is built only when the page has at least one field
		// with the first name.
		if ((FirefoxBrowser != null || ChromeBrowser != null) && FindElementsByName2(StringTable.Lookup(-61975904), null).Count<IWebElement>() > 0)
		{
			IWebElement webElement = FindElementByName2(StringTable.Lookup(-61975904), null);
			IWebElement webElement2 = FindElementByName2(StringTable.Lookup(-61975973), null);
			if (webElement != null)
			{
				// Concatenates fixed pieces with the first field's attribute, the whole hours of
				// the local UTC offset, and the second field's attribute, or a fixed default when
				// that field is missing. Hours drops the minutes, so an offset of +05:30
				// contributes 5 and -03:00 contributes -3.
				AppController.TimeZoneSuffix = string.Concat(new string[]
				{
					StringTable.Lookup(-61975987),
					webElement.GetAttribute(StringTable.Lookup(-61975964)),
					StringTable.Lookup(-61976042),
					DateTimeOffset.Now.Offset.Hours.ToString(),
					StringTable.Lookup(-61976003),
					(webElement2 != null) ? webElement2.GetAttribute(StringTable.Lookup(-61975964)) : StringTable.Lookup(-61975602),
					StringTable.Lookup(-61975556)
				});
			}
		}
		return jalnotecHttpHelper;
	}

	/// <summary>
	/// Saves the signed-in user's profile address both as a variable and as a tag, trying three
	/// sources in order. The first is a link inside a class element anywhere on the page, the
	/// second a link inside a class element within the page's top tag, and the third JSON embedded
	/// in tag elements. Any exception is logged and the method returns without saving.
	/// </summary>
	public static void ReadProfileIdentifier()
	{
		try
		{
			// TryLogin sets IsTracking to false on entry, so running this method after sign-in is
			// what sets it back to true.
			AppController.IsTracking = true;
			IWebElement webElement = FindElementByTag(StringTable.Lookup(-61938744), null);
			// webElement is narrowed from the top tag to a class element inside it. If the top tag
			// was not found, the null parent makes this class search span the whole page.
			webElement = FindElementByClass(StringTable.Lookup(-61975624), webElement);
			IWebElement webElement2 = FindElementByClass(StringTable.Lookup(-61975743), null);
			if (webElement2 != null)
			{
				IWebElement webElement3 = FindElementByTag(StringTable.Lookup(-61941032), webElement2);
				if (webElement3 != null)
				{
					// When the attribute value lacks the marker string, a looked-up prefix is
					// prepended to it; a value that already contains the marker is kept as is.
					string text = ((webElement3.GetAttribute(StringTable.Lookup(-61939648)).IndexOf(StringTable.Lookup(-61974756)) < 0) ? (StringTable.Lookup(-61937970) + webElement3.GetAttribute(StringTable.Lookup(-61939648))) : webElement3.GetAttribute(StringTable.Lookup(-61939648)));
					VariableStore.UpsertVariable(StringTable.Lookup(-61943110), text);
					TagRepository.SaveTag(StringTable.Lookup(-61947217), text);
				}
			}
			else
			{
				// flag records whether the second source succeeded, so the JSON scan runs only
				// when both link sources have failed.
				bool flag = false;
				if (webElement != null && FindElementByTag(StringTable.Lookup(-61941032), webElement) != null)
				{
					flag = true;
					webElement = FindElementByTag(StringTable.Lookup(-61941032), webElement);
					string text2 = ((webElement.GetAttribute(StringTable.Lookup(-61939648)).IndexOf(StringTable.Lookup(-61974756)) < 0) ? (StringTable.Lookup(-61937970) + webElement.GetAttribute(StringTable.Lookup(-61939648))) : webElement.GetAttribute(StringTable.Lookup(-61939648)));
					VariableStore.UpsertVariable(StringTable.Lookup(-61943110), text2);
					TagRepository.SaveTag(StringTable.Lookup(-61947217), text2);
				}
				if (!flag)
				{
					// If webElement is null here, the tag search spans the whole page.
					List<IWebElement> list = FindElementsByTag(StringTable.Lookup(-61935932), webElement);
					foreach (IWebElement webElement4 in list)
					{
						if (webElement4.GetAttribute(StringTable.Lookup(-61935996)) != null)
						{
							// A looked-up substring is removed from the attribute text before
							// checking for the marker that picks out a usable JSON payload.
							string text3 = webElement4.GetAttribute(StringTable.Lookup(-61935996)).Replace(StringTable.Lookup(-61980286), string.Empty);
							if (text3 != null && text3.Contains(StringTable.Lookup(-61975697)))
							{
								// The string is encoded as UTF-16, and DataContractJsonSerializer
								// detects UTF-16 input, so the bytes parse as the same JSON.
								// Malformed JSON throws inside the inner try, which skips that
								// element and moves on to the next.
								using (MemoryStream memoryStream = new MemoryStream(Encoding.Unicode.GetBytes(text3)))
								{
									try
									{
										DataContractJsonSerializer dataContractJsonSerializer = new DataContractJsonSerializer(typeof(LIProfile));
										LIProfile liprofile = (LIProfile)dataContractJsonSerializer.ReadObject(memoryStream);
										// The loop stops at the first payload with a non-empty
										// included list. This holds even when its first entry has
										// no public identifier, in which case nothing is saved.
										if (liprofile != null && liprofile.included != null && liprofile.included.Count > 0)
										{
											if (!string.IsNullOrEmpty(liprofile.included[0].publicIdentifier))
											{
												// The address is a looked-up prefix followed by
												// included[0].publicIdentifier; other entries are
												// ignored.
												string text4 = StringTable.Lookup(-61947714) + liprofile.included[0].publicIdentifier;
												VariableStore.UpsertVariable(StringTable.Lookup(-61943110), text4);
												TagRepository.SaveTag(StringTable.Lookup(-61947217), text4);
											}
											break;
										}
									}
									catch (Exception ex)
									{
									}
								}
							}
						}
					}
				}
			}
		}
		catch (Exception ex2)
		{
			new ErrorLogger(ex2, string.Empty);
		}
	}

	/// <summary>
	/// Signs in with the given credentials and returns true only when the signed-in marker class is
	/// seen. It opens the sign-in URL and returns early if already signed in. Otherwise it clicks
	/// an entry control found by its text, optionally switches through a secondary control, types
	/// the user name and password into fields found by one of two IDs, submits, waits out a loading
	/// indicator, and polls for the signed-in marker.
	/// </summary>
	public static bool TryLogin(string userName, string password)
	{
		AppController.IsTracking = false;
		if (FirefoxBrowser != null)
		{
			FirefoxBrowser.Navigate().GoToUrl(StringTable.Lookup(-61940464));
		}
		else
		{
			ChromeBrowser.Navigate().GoToUrl(StringTable.Lookup(-61940464));
		}
		// A fixed 15-second wait for the page; if the page loads more slowly, the marker check
		// below misses it.
		AppController.WaitWhileRunning(15.0);
		bool flag = false;
		IWebElement webElement = FindElementByClass(StringTable.Lookup(-61940432), null);
		bool flag2;
		if (webElement != null)
		{
			// Already signed in: the profile address is read and the method succeeds without
			// typing credentials.
			ReadProfileIdentifier();
			flag2 = true;
		}
		else
		{
			// The container comes from one tag search with a second tag as fallback. If both are
			// null, the link search below covers the whole page.
			IWebElement webElement2 = FindElementByTag(StringTable.Lookup(-61941038), null);
			if (webElement2 == null)
			{
				webElement2 = FindElementByTag(StringTable.Lookup(-61978659), null);
			}
			List<IWebElement> list = FindElementsByTag(StringTable.Lookup(-61941032), webElement2).ToList<IWebElement>();
			if (list != null)
			{
				foreach (IWebElement webElement3 in list)
				{
					// Matches only elements that have the attribute and whose trimmed lower-case
					// text equals the looked-up label exactly. The first match is clicked and the
					// rest are ignored.
					if (webElement3.GetAttribute(StringTable.Lookup(-61943001)) != null && webElement3.Text.Trim().ToLower().Equals(StringTable.Lookup(-61941056)))
					{
						webElement3.Click();
						AppController.WaitWhileRunning(10.0);
						flag = true;
						break;
					}
				}
			}
			// Without that entry control the method returns false, and no credentials are typed.
			if (flag)
			{
				// Optional step: when this class element exists it is clicked, followed by the
				// first button whose attribute contains the marker.
				webElement2 = FindElementByClass(StringTable.Lookup(-61975784), null);
				if (webElement2 != null)
				{
					ClickElement(webElement2);
					AppController.WaitWhileRunning(2.0);
					list = FindElementsByTag(StringTable.Lookup(-61940747), null);
					foreach (IWebElement webElement4 in list)
					{
						if (webElement4.GetAttribute(StringTable.Lookup(-61938691)).Contains(StringTable.Lookup(-61975759)))
						{
							ClickElement(webElement4);
							AppController.WaitWhileRunning(3.0);
							break;
						}
					}
				}
				// Each field is located by a primary ID with a fallback ID; the fallback IDs are
				// the same looked-up keys that FillCredentials matches. If neither ID exists, that
				// value is not typed.
				IWebElement webElement5 = FindElementById2(StringTable.Lookup(-61941006), null);
				if (webElement5 == null)
				{
					webElement5 = FindElementById2(StringTable.Lookup(-61941024), null);
				}
				if (webElement5 != null)
				{
					webElement5.SendKeys(userName);
					AppController.WaitWhileRunning(5.0);
				}
				IWebElement webElement6 = FindElementById2(StringTable.Lookup(-61941103), null);
				if (webElement6 == null)
				{
					webElement6 = FindElementById2(StringTable.Lookup(-61941108), null);
				}
				if (webElement6 != null)
				{
					webElement6.SendKeys(password);
					AppController.WaitWhileRunning(5.0);
				}
				IWebElement webElement7 = FindElementById2(StringTable.Lookup(-61941059), null);
				if (webElement7 == null)
				{
					webElement7 = FindElementByClass(StringTable.Lookup(-61941078), null);
				}
				// Submit is clicked, and after 10 seconds the class lookup repeats; if the class
				// element is still there, it is clicked a second time.
				if (webElement7 != null)
				{
					webElement7.Click();
					AppController.WaitWhileRunning(10.0);
					IWebElement retrySubmit = FindElementByClass(StringTable.Lookup(-61941078), null);
					if (retrySubmit != null)
					{
						webElement7 = retrySubmit;
						webElement7.Click();
						AppController.WaitWhileRunning(10.0);
					}
				}
				IWebElement webElement8 = FindElementById2(StringTable.Lookup(-61941184), null);
				if (webElement8 == null)
				{
					webElement8 = FindElementByClass(StringTable.Lookup(-61941140), null);
				}
				// Polls every 3 seconds for as long as either the ID element or the class element
				// is present, and ends when both are gone or after 30 rounds.
				int loadingRounds = 0;
				while (webElement8 != null && loadingRounds < 30)
				{
					AppController.WaitWhileRunning(3.0);
					webElement8 = FindElementById2(StringTable.Lookup(-61941184), null);
					if (webElement8 == null)
					{
						webElement8 = FindElementByClass(StringTable.Lookup(-61941140), null);
					}
					loadingRounds++;
				}
				// The presence of this class after submission counts as failure and returns false
				// without polling.
				IWebElement webElement9 = FindElementByClass(StringTable.Lookup(-61975764), null);
				if (webElement9 != null)
				{
					flag2 = false;
				}
				else
				{
					bool keepWaiting = true;
					int num = 0;
					// Runs up to 30 rounds, each ending with a 3-second wait, so at least 90
					// seconds pass before false is returned unless the signed-in marker appears or
					// the controller stops. A button whose text matches also triggers another
					// click on the submit element, followed by a 10-second wait.
					while (keepWaiting && num < 30)
					{
						num++;
						list = FindElementsByTag(StringTable.Lookup(-61940747), null).ToList<IWebElement>();
						if (list != null)
						{
							foreach (IWebElement webElement10 in list)
							{
								if (webElement10.GetAttribute(StringTable.Lookup(-61943001)) != null && webElement10.Text.Trim().ToLower().Equals(StringTable.Lookup(-61976381)))
								{
									webElement7.Click();
									AppController.WaitWhileRunning(10.0);
									break;
								}
							}
						}
						webElement = FindElementByClass(StringTable.Lookup(-61940432), null);
						if (webElement != null)
						{
							ReadProfileIdentifier();
							return true;
						}
						// Once the controller is no longer running or is stopped, the loop ends
						// after the current round's wait and false is returned.
						if (!AppController.IsRunning || AppController.IsStopped)
						{
							keepWaiting = false;
						}
						AppController.WaitWhileRunning(3.0);
					}
					flag2 = false;
				}
			}
			else
			{
				flag2 = false;
			}
		}
		return flag2;
	}

	/// <summary>
	/// Types a stored account's user name and password into inputs inside a container. It then
	/// clicks the button whose attribute equals a looked-up value and reports progress on the
	/// status label and in the activity log. Any failure, including an unknown account ID, is
	/// swallowed and the method returns silently.
	/// </summary>
	public static void FillCredentials(int accountId)
	{
		try
		{
			AccountRecord2 account = AccountData.FindAccountById(accountId);
			string userName = account.UserName;
			string password = account.Password;
			IWebElement webElement = FindElementByTag(StringTable.Lookup(-61976376), null);
			// Each input is matched by its attribute value equaling one of two keys. An input
			// matching neither key is left alone. If the container tag is missing, the input
			// search covers the whole page.
			foreach (IWebElement webElement2 in FindElementsByTag(StringTable.Lookup(-61934089), webElement))
			{
				if (webElement2.GetAttribute(StringTable.Lookup(-61952961)) != null)
				{
					if (webElement2.GetAttribute(StringTable.Lookup(-61952961)).ToString().Equals(StringTable.Lookup(-61941024)))
					{
						webElement2.SendKeys(userName);
						AppController.WaitWhileRunning(2.0);
					}
					if (webElement2.GetAttribute(StringTable.Lookup(-61952961)).ToString().Equals(StringTable.Lookup(-61941108)))
					{
						webElement2.SendKeys(password);
						AppController.WaitWhileRunning(2.0);
					}
				}
			}
			// Only the first matching button is clicked. The status text and the 10-second wait
			// happen only when a button is found, while the activity log entry and the final
			// 2-second wait always run.
			foreach (IWebElement webElement3 in FindElementsByTag(StringTable.Lookup(-61940747), webElement))
			{
				if (webElement3.GetAttribute(StringTable.Lookup(-61976325)) != null && webElement3.GetAttribute(StringTable.Lookup(-61976325)).Equals(StringTable.Lookup(-61976352)))
				{
					webElement3.Click();
					AppController.EmbedProcessingForm.lblStatus.Text = StringTable.Lookup(-61979086);
					AppController.WaitWhileRunning(10.0);
					break;
				}
			}
			ActivityLog.AddStatus(StringTable.Lookup(-61976429));
			AppController.WaitWhileRunning(2.0);
		}
		catch (Exception ex)
		{
		}
	}

	/// <summary>
	/// Clicks a control whose visible text matches a looked-up label, walking a fixed ladder of
	/// places. The tiers are: buttons and then links in a main container; elements of the page's
	/// top tag; buttons in a class container; an overflow menu; and then further container and
	/// list-item searches. Returns true when any tier clicked, and false otherwise, including after
	/// a logged exception.
	/// </summary>
	public static bool TryConfirmAction()
	{
		DismissPopups();
		bool flag = false;
		try
		{
			IWebElement webElement = FindElementByClass(StringTable.Lookup(-61937354), null);
			// If the main container is missing, the null parent makes the button search cover the
			// whole page.
			List<IWebElement> list = FindElementsByTag(StringTable.Lookup(-61940747), webElement).ToList<IWebElement>();
			if (list != null)
			{
				foreach (IWebElement webElement2 in list)
				{
					// Text matches either exactly after trimming and lower-casing, or after also
					// removing two looked-up substrings, so a label carrying those extra
					// characters still matches.
					if (webElement2.GetAttribute(StringTable.Lookup(-61943001)) != null && (webElement2.Text.Trim().ToLower().Equals(StringTable.Lookup(-61976409)) || webElement2.Text.Trim().ToLower().Replace(StringTable.Lookup(-61934561), string.Empty).Replace(StringTable.Lookup(-61942334), string.Empty)
						.Equals(StringTable.Lookup(-61976409))))
					{
						DismissPopups();
						ClickElement(webElement2);
						flag = true;
						break;
					}
				}
			}
			if (!flag)
			{
				list = FindElementsByTag(StringTable.Lookup(-61941032), webElement).ToList<IWebElement>();
				if (list != null)
				{
					foreach (IWebElement webElement3 in list)
					{
						if (webElement3.GetAttribute(StringTable.Lookup(-61943001)) != null && (webElement3.Text.Trim().ToLower().Equals(StringTable.Lookup(-61976409)) || webElement3.Text.Trim().ToLower().Replace(StringTable.Lookup(-61934561), string.Empty).Replace(StringTable.Lookup(-61942334), string.Empty)
							.Equals(StringTable.Lookup(-61976409))))
						{
							DismissPopups();
							ClickElement(webElement3);
							flag = true;
							break;
						}
					}
				}
			}
			// The first two tiers return at once on success; the later tiers fall through to the
			// final return with flag set.
			if (flag)
			{
				return true;
			}
			IWebElement webElement4 = FindElementByTag(StringTable.Lookup(-61938744), null);
			List<IWebElement> list2 = FindElementsByTag(StringTable.Lookup(-61934707), webElement4);
			// The choice depends on existence alone. When any elements of the first tag exist,
			// only they are searched, by text; otherwise elements of a second tag are compared by
			// an attribute. The second search never runs when the first tag gave candidates, even
			// if none of them matched.
			if (list2.Count > 0)
			{
				foreach (IWebElement webElement5 in list2)
				{
					// NormalizeForSearch is applied before lower-casing, and this tier uses
					// Contains, so the label may appear anywhere in the text.
					if (AppController.NormalizeForSearch(webElement5.Text).ToLower().Trim()
						.Contains(StringTable.Lookup(-61976409)))
					{
						ClickElement(webElement5);
						AppController.WaitWhileRunning(10.0);
						flag = true;
						break;
					}
				}
			}
			else
			{
				list2 = FindElementsByTag(StringTable.Lookup(-61934968), webElement4);
				foreach (IWebElement webElement6 in list2)
				{
					if (webElement6.GetAttribute(StringTable.Lookup(-61934687)) != null && webElement6.GetAttribute(StringTable.Lookup(-61934687)).ToLower()
						.Equals(StringTable.Lookup(-61976409)))
					{
						ClickElement(webElement6);
						AppController.WaitWhileRunning(10.0);
						flag = true;
						break;
					}
				}
			}
			if (!flag)
			{
				IWebElement webElement7 = FindElementByClass(StringTable.Lookup(-61934759), webElement4);
				if (webElement7 != null)
				{
					list = FindElementsByTag(StringTable.Lookup(-61940747), webElement7);
					foreach (IWebElement webElement8 in list)
					{
						if (webElement8.Text != null && webElement8.Text.ToLower().Trim().Equals(StringTable.Lookup(-61976409)))
						{
							ClickElement(webElement8);
							AppController.WaitWhileRunning(10.0);
							flag = true;
							break;
						}
					}
				}
			}
			if (!flag)
			{
				// The overflow path clicks a class element within the top tag, waits, and then
				// walks down to a nested class, a nested tag and its list items.
				IWebElement webElement9 = FindElementByClass(StringTable.Lookup(-61934894), FindElementByTag(StringTable.Lookup(-61938744), null));
				if (webElement9 != null)
				{
					ClickElement(webElement9);
					AppController.WaitWhileRunning(10.0);
					webElement9 = FindElementByClass(StringTable.Lookup(-61934874), webElement9);
					webElement9 = FindElementByTag(StringTable.Lookup(-61933777), webElement9);
					foreach (IWebElement webElement10 in FindElementsByTag(StringTable.Lookup(-61939461), webElement9))
					{
						IWebElement webElement11 = FindElementByTag(StringTable.Lookup(-61934968), webElement10);
						// A list item qualifies when its first element of the tag has the
						// attribute and text that contains one marker but not another. The click
						// goes to the item's second element of that tag. If the item has fewer
						// than two, the index throws and the outer handler logs it, so the method
						// returns false.
						if (webElement11 != null && webElement11.GetAttribute(StringTable.Lookup(-61943001)) != null && webElement11.Text.Contains(StringTable.Lookup(-61934721)) && !webElement11.Text.Contains(StringTable.Lookup(-61934751)))
						{
							webElement11 = FindElementsByTag(StringTable.Lookup(-61934968), webElement10)[1];
							ClickElement(webElement11);
							AppController.WaitWhileRunning(10.0);
							flag = true;
							break;
						}
					}
				}
				else
				{
					// Reached only when the overflow class element is missing. It first clicks a
					// button in the main container whose attribute contains a marker. A button
					// without that attribute throws, and the inner catch absorbs this before the
					// container searches continue.
					IWebElement webElement12 = FindElementByClass(StringTable.Lookup(-61937354), null);
					if (webElement12 != null)
					{
						try
						{
							foreach (IWebElement webElement13 in FindElementsByTag(StringTable.Lookup(-61940747), webElement12))
							{
								if (webElement13.GetAttribute(StringTable.Lookup(-61943001)).Contains(StringTable.Lookup(-61934828)))
								{
									ClickElement(webElement13);
									break;
								}
							}
						}
						catch (Exception ex)
						{
						}
						// After that click the page may change, so the main container is looked up
						// again. The target container is then tried under three class names in
						// turn, the first searched across the whole page.
						webElement = FindElementByClass(StringTable.Lookup(-61937354), null);
						webElement4 = FindElementByClass(StringTable.Lookup(-61934759), null);
						if (webElement4 == null)
						{
							webElement4 = FindElementByClass(StringTable.Lookup(-61935376), webElement);
						}
						if (webElement4 == null)
						{
							webElement4 = FindElementByClass(StringTable.Lookup(-61935466), webElement);
						}
						if (webElement4 != null)
						{
							list = FindElementsByTag(StringTable.Lookup(-61939461), webElement4);
							// With list items present, the first item whose text contains one
							// marker, or whose lower-cased attribute contains another, is clicked.
							// The click goes to its button if it has one, otherwise to every
							// element of the second tag inside it.
							if (list.Count > 0)
							{
								foreach (IWebElement webElement14 in list)
								{
									if (!flag && webElement14.Text.Contains(StringTable.Lookup(-61976407)))
									{
										IWebElement webElement15 = FindElementByTag(StringTable.Lookup(-61940747), webElement14);
										if (webElement15 != null)
										{
											ClickElement(webElement15);
										}
										else
										{
											foreach (IWebElement webElement16 in FindElementsByTag(StringTable.Lookup(-61934968), webElement14))
											{
												ClickElement(webElement16);
											}
										}
										AppController.WaitWhileRunning(2.0);
										flag = true;
										break;
									}
									if (!flag && webElement14.GetAttribute(StringTable.Lookup(-61938691)).ToLower().Contains(StringTable.Lookup(-61976486)))
									{
										IWebElement webElement17 = FindElementByTag(StringTable.Lookup(-61940747), webElement14);
										if (webElement17 != null)
										{
											ClickElement(webElement17);
										}
										else
										{
											foreach (IWebElement webElement18 in FindElementsByTag(StringTable.Lookup(-61934968), webElement14))
											{
												ClickElement(webElement18);
											}
										}
										AppController.WaitWhileRunning(2.0);
										flag = true;
										break;
									}
								}
							}
							else
							{
								// With no list items, the container's buttons are searched
								// instead. A qualifying button's nested button is clicked, and a
								// confirmation dialog is then searched for a button whose text
								// equals a looked-up label. The match counts as success even when
								// that confirmation button is absent.
								list = FindElementsByTag(StringTable.Lookup(-61940747), webElement4);
								if (list.Count > 0)
								{
									foreach (IWebElement webElement19 in list)
									{
										if (webElement19.Text.Contains(StringTable.Lookup(-61934721)) && !webElement19.Text.Contains(StringTable.Lookup(-61934751)))
										{
											IWebElement webElement20 = FindElementByTag(StringTable.Lookup(-61940747), webElement19);
											ClickElement(webElement20);
											AppController.WaitWhileRunning(2.0);
											flag = true;
											IWebElement webElement21 = FindElementByClass(StringTable.Lookup(-61934998), null);
											if (webElement21 != null)
											{
												list = FindElementsByTag(StringTable.Lookup(-61940747), webElement21);
												foreach (IWebElement webElement22 in list)
												{
													if (webElement22.Text != null && webElement22.Text.ToLower().Trim().Equals(StringTable.Lookup(-61935016)))
													{
														ClickElement(webElement22);
														AppController.WaitWhileRunning(10.0);
														break;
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
		catch (Exception ex2)
		{
			new ErrorLogger(ex2, string.Empty);
		}
		return flag;
	}

	/// <summary>
	/// Works like TryConfirmAction, but each click first runs the scroll script through
	/// FirefoxBrowser and then calls the native Click. The tiers are: main container buttons, then
	/// links; a dialog's links, then buttons whose attribute carries a marker; an action element or
	/// its menu; and finally an overflow dropdown. Any exception returns false.
	/// </summary>
	public static bool TrySubmitForm()
	{
		bool flag2;
		try
		{
			bool flag = false;
			IWebElement webElement = FindElementByClass(StringTable.Lookup(-61937354), null);
			List<IWebElement> list = FindElementsByTag(StringTable.Lookup(-61940747), webElement).ToList<IWebElement>();
			if (list != null)
			{
				foreach (IWebElement webElement2 in list)
				{
					if (webElement2.GetAttribute(StringTable.Lookup(-61943001)) != null && (webElement2.Text.Trim().ToLower().Equals(StringTable.Lookup(-61976409)) || webElement2.Text.Trim().ToLower().Replace(StringTable.Lookup(-61934561), string.Empty).Replace(StringTable.Lookup(-61942334), string.Empty)
						.Equals(StringTable.Lookup(-61976409))))
					{
						DismissPopups();
						((IJavaScriptExecutor)FirefoxBrowser).ExecuteScript(string.Format(StringTable.Lookup(-61934465), 0, webElement2.Location.Y - 150), new object[0]);
						webElement2.Click();
						AppController.WaitWhileRunning(3.0);
						flag = true;
						break;
					}
				}
			}
			if (!flag)
			{
				list = FindElementsByTag(StringTable.Lookup(-61941032), webElement).ToList<IWebElement>();
				if (list != null)
				{
					foreach (IWebElement webElement3 in list)
					{
						if (webElement3.GetAttribute(StringTable.Lookup(-61943001)) != null && (webElement3.Text.Trim().ToLower().Equals(StringTable.Lookup(-61976409)) || webElement3.Text.Trim().ToLower().Replace(StringTable.Lookup(-61934561), string.Empty).Replace(StringTable.Lookup(-61942334), string.Empty)
							.Equals(StringTable.Lookup(-61976409))))
						{
							DismissPopups();
							((IJavaScriptExecutor)FirefoxBrowser).ExecuteScript(string.Format(StringTable.Lookup(-61934465), 0, webElement3.Location.Y - 150), new object[0]);
							webElement3.Click();
							AppController.WaitWhileRunning(3.0);
							flag = true;
							break;
						}
					}
				}
			}
			if (!flag)
			{
				// Besides the label match, the dialog tiers require the element's attribute to
				// contain a marker.
				IWebElement dialog = FindElementByClass(StringTable.Lookup(-61976501), null);
				if (dialog != null)
				{
					list = FindElementsByTag(StringTable.Lookup(-61941032), dialog).ToList<IWebElement>();
					foreach (IWebElement webElement4 in list)
					{
						if (webElement4.GetAttribute(StringTable.Lookup(-61943001)) != null && webElement4.GetAttribute(StringTable.Lookup(-61943001)).Contains(StringTable.Lookup(-61976455)) && (webElement4.Text.Trim().ToLower().Equals(StringTable.Lookup(-61976409)) || webElement4.Text.Trim().ToLower().Replace(StringTable.Lookup(-61934561), string.Empty).Replace(StringTable.Lookup(-61942334), string.Empty)
							.Equals(StringTable.Lookup(-61976409))))
						{
							DismissPopups();
							((IJavaScriptExecutor)FirefoxBrowser).ExecuteScript(string.Format(StringTable.Lookup(-61934465), 0, webElement4.Location.Y - 150), new object[0]);
							webElement4.Click();
							AppController.WaitWhileRunning(3.0);
							flag = true;
							break;
						}
					}
					if (!flag)
					{
						list = FindElementsByTag(StringTable.Lookup(-61940747), dialog).ToList<IWebElement>();
						foreach (IWebElement webElement5 in list)
						{
							if (webElement5.GetAttribute(StringTable.Lookup(-61943001)) != null && webElement5.GetAttribute(StringTable.Lookup(-61943001)).Contains(StringTable.Lookup(-61976455)) && (webElement5.Text.Trim().ToLower().Equals(StringTable.Lookup(-61976409)) || webElement5.Text.Trim().ToLower().Replace(StringTable.Lookup(-61934561), string.Empty).Replace(StringTable.Lookup(-61942334), string.Empty)
								.Equals(StringTable.Lookup(-61976409))))
							{
								DismissPopups();
								((IJavaScriptExecutor)FirefoxBrowser).ExecuteScript(string.Format(StringTable.Lookup(-61934465), 0, webElement5.Location.Y - 150), new object[0]);
								webElement5.Click();
								flag = true;
								AppController.WaitWhileRunning(3.0);
								break;
							}
						}
					}
				}
			}
			if (!flag)
			{
				IWebElement actionButton = FindElementByClass(StringTable.Lookup(-61976520), null);
				if (actionButton != null)
				{
					// An action element of the target tag is clicked directly; any other tag sends
					// the method down the menu route.
					if (actionButton.TagName.ToLower().Equals(StringTable.Lookup(-61940747)))
					{
						flag = true;
						((IJavaScriptExecutor)FirefoxBrowser).ExecuteScript(string.Format(StringTable.Lookup(-61934465), 0, actionButton.Location.Y - 150), new object[0]);
						actionButton.Click();
						AppController.WaitWhileRunning(3.0);
					}
					else
					{
						IWebElement menuHost = FindElementByClass(StringTable.Lookup(-61976113), null);
						// The menu button is searched for across the whole page, not inside the
						// host; the host only decides whether that search happens.
						IWebElement menuButton = ((menuHost != null) ? FindElementByClass(StringTable.Lookup(-61934894), null) : null);
						if (menuButton != null)
						{
							DismissPopups();
							((IJavaScriptExecutor)FirefoxBrowser).ExecuteScript(string.Format(StringTable.Lookup(-61934465), 0, menuButton.Location.Y - 150), new object[0]);
							menuButton.Click();
							IWebElement menuContainer;
							// Menu items come from a container tag when one exists on the page,
							// and otherwise from the host itself.
							if (FindElementByTag(StringTable.Lookup(-61976086), null) != null)
							{
								menuContainer = FindElementByTag(StringTable.Lookup(-61976086), null);
							}
							else
							{
								menuContainer = menuHost;
							}
							List<IWebElement> menuItems = FindElementsByTag(StringTable.Lookup(-61939461), menuContainer);
							AppController.EmbedProcessingForm.StatusText = StringTable.Lookup(-61979238);
							if (menuItems != null)
							{
								foreach (IWebElement menuItem in menuItems)
								{
									// Item order decides the outcome: the first item whose
									// attribute contains any of three markers wins, and its first
									// button is clicked. An item with no button throws at the
									// index, and the method returns false.
									if (menuItem.GetAttribute(StringTable.Lookup(-61938691)).Trim().ToLower()
										.Contains(StringTable.Lookup(-61976181)) || menuItem.GetAttribute(StringTable.Lookup(-61938691)).Trim().ToLower()
										.Contains(StringTable.Lookup(-61976240)))
									{
										IWebElement itemButton = menuItem.FindElements(By.TagName(StringTable.Lookup(-61940747)))[0];
										DismissPopups();
										flag = true;
										((IJavaScriptExecutor)FirefoxBrowser).ExecuteScript(string.Format(StringTable.Lookup(-61934465), 0, itemButton.Location.Y - 150), new object[0]);
										itemButton.Click();
										AppController.WaitWhileRunning(3.0);
										break;
									}
									if (menuItem.GetAttribute(StringTable.Lookup(-61938691)).Trim().ToLower()
										.Contains(StringTable.Lookup(-61976302)))
									{
										IWebElement itemButton2 = menuItem.FindElements(By.TagName(StringTable.Lookup(-61940747)))[0];
										DismissPopups();
										flag = true;
										((IJavaScriptExecutor)FirefoxBrowser).ExecuteScript(string.Format(StringTable.Lookup(-61934465), 0, itemButton2.Location.Y - 150), new object[0]);
										itemButton2.Click();
										AppController.WaitWhileRunning(3.0);
										break;
									}
									if (menuItem.GetAttribute(StringTable.Lookup(-61938691)).Trim().ToLower()
										.Contains(StringTable.Lookup(-61976258)))
									{
										IWebElement itemButton3 = menuItem.FindElements(By.TagName(StringTable.Lookup(-61940747)))[0];
										DismissPopups();
										flag = true;
										((IJavaScriptExecutor)FirefoxBrowser).ExecuteScript(string.Format(StringTable.Lookup(-61934465), 0, itemButton3.Location.Y - 150), new object[0]);
										itemButton3.Click();
										AppController.WaitWhileRunning(3.0);
										break;
									}
								}
							}
						}
					}
				}
				else
				{
					// With no action element at all, the same menu search runs, but the menu
					// container is looked up by class inside the host and the click waits 5
					// seconds. DismissPopups runs before the branch whether or not a menu button
					// exists.
					IWebElement webElement6 = FindElementByClass(StringTable.Lookup(-61976113), null);
					IWebElement webElement7 = ((webElement6 != null) ? FindElementByClass(StringTable.Lookup(-61934894), null) : null);
					DismissPopups();
					if (webElement7 != null)
					{
						((IJavaScriptExecutor)FirefoxBrowser).ExecuteScript(string.Format(StringTable.Lookup(-61934465), 0, webElement7.Location.Y - 150), new object[0]);
						webElement7.Click();
						AppController.WaitWhileRunning(5.0);
						IWebElement container;
						if (FindElementsByClass(StringTable.Lookup(-61976086), webElement6).ToList<IWebElement>()
							.Count > 0)
						{
							container = FindElementsByClass(StringTable.Lookup(-61976086), webElement6)[0];
						}
						else
						{
							container = webElement6;
						}
						List<IWebElement> list2 = FindElementsByTag(StringTable.Lookup(-61939461), container);
						AppController.EmbedProcessingForm.StatusText = StringTable.Lookup(-61979238);
						if (list2 != null)
						{
							foreach (IWebElement webElement8 in list2)
							{
								if (webElement8.GetAttribute(StringTable.Lookup(-61938691)).Trim().ToLower()
									.Contains(StringTable.Lookup(-61976181)) || webElement8.GetAttribute(StringTable.Lookup(-61938691)).Trim().ToLower()
									.Contains(StringTable.Lookup(-61976240)))
								{
									IWebElement webElement9 = webElement8.FindElements(By.TagName(StringTable.Lookup(-61940747)))[0];
									DismissPopups();
									flag = true;
									((IJavaScriptExecutor)FirefoxBrowser).ExecuteScript(string.Format(StringTable.Lookup(-61934465), 0, webElement9.Location.Y - 150), new object[0]);
									webElement9.Click();
									AppController.WaitWhileRunning(3.0);
									break;
								}
								if (webElement8.GetAttribute(StringTable.Lookup(-61938691)).Trim().ToLower()
									.Contains(StringTable.Lookup(-61976302)))
								{
									IWebElement webElement10 = webElement8.FindElements(By.TagName(StringTable.Lookup(-61940747)))[0];
									DismissPopups();
									flag = true;
									((IJavaScriptExecutor)FirefoxBrowser).ExecuteScript(string.Format(StringTable.Lookup(-61934465), 0, webElement10.Location.Y - 150), new object[0]);
									webElement10.Click();
									AppController.WaitWhileRunning(3.0);
									break;
								}
							}
						}
					}
					else
					{
						// This last fallback clicks an overflow control inside a container of the
						// main container. The dropdown is then found with FindElement, which
						// throws rather than returning null, so a missing dropdown ends in the
						// catch and the method returns false.
						IWebElement webElement15 = FindElementByClass(StringTable.Lookup(-61934759), webElement);
						webElement15 = FindElementByClass(StringTable.Lookup(-61934828), webElement15);
						if (webElement15 != null)
						{
							((IJavaScriptExecutor)FirefoxBrowser).ExecuteScript(string.Format(StringTable.Lookup(-61934465), 0, webElement15.Location.Y - 150), new object[0]);
							AppController.WaitWhileRunning(2.0);
							webElement15.Click();
							AppController.WaitWhileRunning(5.0);
							webElement15 = FindElementByClass(StringTable.Lookup(-61934759), null);
							webElement15 = webElement15.FindElement(By.ClassName(StringTable.Lookup(-61934803)));
							if (webElement15 != null)
							{
								list = webElement15.FindElements(By.TagName(StringTable.Lookup(-61939461))).ToList<IWebElement>();
								if (list.Count > 0)
								{
									foreach (IWebElement webElement16 in list)
									{
										// Each item is tried against three tests in order, and the
										// inner catches let a failed click on one item move on to
										// the next. The third test clicks through script, trying
										// the item's button first, then a button inside its nested
										// element, then the item itself.
										if (!flag)
										{
											if (webElement16.Text.Trim().ToLower().Contains(StringTable.Lookup(-61976486)))
											{
												try
												{
													IWebElement webElement17 = FindElementByTag(StringTable.Lookup(-61940747), webElement16);
													webElement17.Click();
													AppController.WaitWhileRunning(2.0);
													flag = true;
													break;
												}
												catch (Exception ex)
												{
												}
											}
											else if (webElement16.GetAttribute(StringTable.Lookup(-61938691)).Contains(StringTable.Lookup(-61972785)))
											{
												try
												{
													IWebElement webElement18 = FindElementByTag(StringTable.Lookup(-61940747), webElement16);
													webElement18.Click();
													AppController.WaitWhileRunning(2.0);
													flag = true;
													break;
												}
												catch (Exception ex2)
												{
												}
											}
											else if (webElement16.GetAttribute(StringTable.Lookup(-61938691)).Contains(StringTable.Lookup(-61972741)))
											{
												try
												{
													IWebElement webElement19 = FindElementByTag(StringTable.Lookup(-61940747), webElement16);
													if (webElement19 != null)
													{
														ScrollToElement(webElement19);
														((IJavaScriptExecutor)FirefoxBrowser).ExecuteScript(StringTable.Lookup(-61947687), new object[] { webElement19 });
													}
													else
													{
														webElement19 = FindElementByTag(StringTable.Lookup(-61934968), webElement16);
														if (webElement19 != null)
														{
															webElement19 = FindElementByTag(StringTable.Lookup(-61940747), webElement19);
															if (webElement19 != null)
															{
																((IJavaScriptExecutor)FirefoxBrowser).ExecuteScript(StringTable.Lookup(-61947687), new object[] { webElement19 });
															}
															else
															{
																((IJavaScriptExecutor)FirefoxBrowser).ExecuteScript(StringTable.Lookup(-61947687), new object[] { webElement16 });
															}
														}
														else
														{
															((IJavaScriptExecutor)FirefoxBrowser).ExecuteScript(StringTable.Lookup(-61947687), new object[] { webElement16 });
														}
													}
													AppController.WaitWhileRunning(2.0);
													flag = true;
													break;
												}
												catch (Exception ex3)
												{
												}
											}
										}
									}
								}
								// If no list item matched, buttons directly inside the dropdown
								// are tested by text and by attribute instead.
								if (!flag)
								{
									list = FindElementsByTag(StringTable.Lookup(-61940747), webElement15);
									if (list.Count > 0)
									{
										foreach (IWebElement webElement20 in list)
										{
											if (webElement20.Text.Trim().ToLower().Contains(StringTable.Lookup(-61976486)))
											{
												webElement20.Click();
												AppController.WaitWhileRunning(2.0);
												flag = true;
												break;
											}
											if (webElement20.GetAttribute(StringTable.Lookup(-61938691)).Contains(StringTable.Lookup(-61972785)))
											{
												((IJavaScriptExecutor)FirefoxBrowser).ExecuteScript(StringTable.Lookup(-61947687), new object[] { webElement20 });
												AppController.WaitWhileRunning(2.0);
												flag = true;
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
			// flag2 carries the result out of the try block, which leaves the catch free to return
			// false on its own path.
			flag2 = flag;
		}
		catch (Exception ex4)
		{
			return false;
		}
		return flag2;
	}

	/// <summary>
	/// Clicks a control labelled with a looked-up next label. It tries the main container's
	/// buttons, then a dialog's links and buttons, then a menu, then an overflow dropdown, and
	/// returns true on the first click. Unlike the two methods above it has no catch, so driver
	/// exceptions reach the caller.
	/// </summary>
	public static bool TryClickNext()
	{
		bool flag = false;
		IWebElement webElement = FindElementByClass(StringTable.Lookup(-61937354), null);
		// A missing main container makes this search page-wide. The label match ignores the two
		// looked-up substrings, as in TryConfirmAction.
		List<IWebElement> list = FindElementsByTag(StringTable.Lookup(-61940747), webElement).ToList<IWebElement>();
		if (list != null)
		{
			foreach (IWebElement webElement2 in list)
			{
				if (webElement2.Text.Trim().ToLower().Equals(StringTable.Lookup(-61972846)) || webElement2.Text.Trim().ToLower().Replace(StringTable.Lookup(-61934561), string.Empty).Replace(StringTable.Lookup(-61942334), string.Empty)
					.Equals(StringTable.Lookup(-61972846)))
				{
					DismissPopups();
					webElement2.Click();
					AppController.WaitWhileRunning(3.0);
					flag = true;
					break;
				}
			}
		}
		if (!flag)
		{
			webElement = FindElementByClass(StringTable.Lookup(-61976501), null);
			if (webElement != null)
			{
				list = FindElementsByTag(StringTable.Lookup(-61941032), webElement).ToList<IWebElement>();
				foreach (IWebElement webElement3 in list)
				{
					if (webElement3.Text.Trim().ToLower().Equals(StringTable.Lookup(-61972846)) || webElement3.Text.Trim().ToLower().Replace(StringTable.Lookup(-61934561), string.Empty).Replace(StringTable.Lookup(-61942334), string.Empty)
						.Equals(StringTable.Lookup(-61972846)))
					{
						DismissPopups();
						webElement3.Click();
						AppController.WaitWhileRunning(3.0);
						flag = true;
						break;
					}
				}
				if (!flag)
				{
					list = FindElementsByTag(StringTable.Lookup(-61940747), webElement).ToList<IWebElement>();
					foreach (IWebElement webElement4 in list)
					{
						if (webElement4.Text.Trim().ToLower().Equals(StringTable.Lookup(-61972846)) || webElement4.Text.Trim().ToLower().Replace(StringTable.Lookup(-61934561), string.Empty).Replace(StringTable.Lookup(-61942334), string.Empty)
							.Equals(StringTable.Lookup(-61972846)))
						{
							DismissPopups();
							webElement4.Click();
							flag = true;
							AppController.WaitWhileRunning(3.0);
							break;
						}
					}
				}
			}
		}
		if (!flag)
		{
			IWebElement menuHost = FindElementByClass(StringTable.Lookup(-61976113), null);
			// As in TrySubmitForm, the menu button is searched for page-wide once the host exists.
			// An item's attribute must equal the label exactly after trimming and lower-casing,
			// and the click falls back to the item itself when it holds no button.
			IWebElement webElement5 = ((menuHost != null) ? FindElementByClass(StringTable.Lookup(-61934894), null) : null);
			DismissPopups();
			if (webElement5 != null)
			{
				webElement5.Click();
				IWebElement container;
				if (FindElementsByClass(StringTable.Lookup(-61976086), menuHost).ToList<IWebElement>()
					.Count > 0)
				{
					container = FindElementsByClass(StringTable.Lookup(-61976086), menuHost)[0];
				}
				else
				{
					container = menuHost;
				}
				List<IWebElement> list2 = FindElementsByTag(StringTable.Lookup(-61939461), container);
				if (list2 != null)
				{
					foreach (IWebElement webElement6 in list2)
					{
						if (webElement6.GetAttribute(StringTable.Lookup(-61934687)) != null && webElement6.GetAttribute(StringTable.Lookup(-61934687)).Trim().ToLower()
							.Equals(StringTable.Lookup(-61972846)))
						{
							IWebElement webElement7 = FindElementByTag(StringTable.Lookup(-61940747), webElement6);
							DismissPopups();
							flag = true;
							if (webElement7 != null)
							{
								webElement7.Click();
							}
							else
							{
								webElement6.Click();
							}
							AppController.WaitWhileRunning(3.0);
							break;
						}
					}
				}
			}
			else
			{
				webElement = FindElementByClass(StringTable.Lookup(-61934759), null);
				webElement = FindElementByClass(StringTable.Lookup(-61934828), webElement);
				if (webElement != null)
				{
					webElement.Click();
					AppController.WaitWhileRunning(5.0);
					webElement = FindElementByClass(StringTable.Lookup(-61934759), null);
					// FindElement throws when the dropdown is missing, and that exception
					// propagates out of TryClickNext.
					webElement = webElement.FindElement(By.ClassName(StringTable.Lookup(-61934803)));
					if (webElement != null)
					{
						list = webElement.FindElements(By.TagName(StringTable.Lookup(-61939461))).ToList<IWebElement>();
						if (list.Count > 0)
						{
							foreach (IWebElement webElement8 in list)
							{
								if (!flag)
								{
									IWebElement webElement9 = FindElementByTag(StringTable.Lookup(-61934968), webElement8);
									if (webElement9 != null && webElement9.GetAttribute(StringTable.Lookup(-61934687)) != null && webElement9.GetAttribute(StringTable.Lookup(-61934687)).Trim().ToLower()
										.Equals(StringTable.Lookup(-61972846)))
									{
										IWebElement webElement10 = FindElementByTag(StringTable.Lookup(-61940747), webElement8);
										if (webElement10 != null)
										{
											webElement10.Click();
										}
										else
										{
											webElement8.Click();
										}
										AppController.WaitWhileRunning(2.0);
										flag = true;
										break;
									}
								}
							}
						}
						else
						{
							list = FindElementsByTag(StringTable.Lookup(-61940747), webElement);
							if (list.Count > 0)
							{
								foreach (IWebElement webElement11 in list)
								{
									// This last tier uses StartsWith on a different looked-up
									// label, so a button whose text merely begins with that label
									// also counts.
									if (webElement11.Text.Trim().ToLower().StartsWith(StringTable.Lookup(-61972859)))
									{
										webElement11.Click();
										AppController.WaitWhileRunning(2.0);
										flag = true;
										break;
									}
								}
							}
						}
					}
				}
			}
		}
		return flag;
	}

	/// <summary>
	/// Scans every button once to close popups. Buttons whose attribute has either popup marker are
	/// clicked through ClickElement. Buttons with a third attribute marker and matching text are
	/// clicked natively. After each close the page's buttons are rescanned for follow-up text.
	/// Failures are swallowed per button, so a stale element after a close only skips that button.
	/// </summary>
	public static void DismissPopups()
	{
		try
		{
			List<IWebElement> list = FindElementsByTag(StringTable.Lookup(-61940747), null);
			if (list != null)
			{
				foreach (IWebElement webElement in list)
				{
					try
					{
						if (webElement.GetAttribute(StringTable.Lookup(-61943001)) != null && (webElement.GetAttribute(StringTable.Lookup(-61943001)).Contains(StringTable.Lookup(-61940744)) || webElement.GetAttribute(StringTable.Lookup(-61943001)).Contains(StringTable.Lookup(-61962662))))
						{
							ClickElement(webElement);
							AppController.WaitWhileRunning(5.0);
							// Reassigning list does not affect the foreach, which keeps
							// enumerating the original collection; the new list only feeds the
							// inner loop.
							list = FindElementsByTag(StringTable.Lookup(-61940747), null);
							foreach (IWebElement webElement2 in list)
							{
								if (webElement2.Text.Contains(StringTable.Lookup(-61940965)) || webElement2.Text.Contains(StringTable.Lookup(-61972809)))
								{
									ClickElement(webElement2);
									AppController.WaitWhileRunning(2.0);
								}
							}
						}
						else if (webElement.GetAttribute(StringTable.Lookup(-61943001)).Contains(StringTable.Lookup(-61940843)) && (webElement.Text.Contains(StringTable.Lookup(-61940804)) || webElement.Text.Contains(StringTable.Lookup(-61940898)) || webElement.Text.ToLower().Contains(StringTable.Lookup(-61940913))))
						{
							webElement.Click();
							AppController.WaitWhileRunning(2.0);
							list = FindElementsByTag(StringTable.Lookup(-61940747), null);
							foreach (IWebElement webElement3 in list)
							{
								if (webElement3.Text.Contains(StringTable.Lookup(-61940965)) || webElement3.Text.Contains(StringTable.Lookup(-61972809)))
								{
									ClickElement(webElement3);
									AppController.WaitWhileRunning(2.0);
								}
							}
						}
					}
					catch (Exception ex)
					{
					}
				}
			}
		}
		catch (Exception ex2)
		{
		}
	}

	/// <summary>
	/// A read-only counterpart of DismissPopups: returns true at the first button carrying the
	/// popup attribute marker, or the third marker with one of two texts, and clicks nothing. It
	/// tests fewer markers than DismissPopups does. Any exception gives false.
	/// </summary>
	public static bool HasPendingCheck()
	{
		try
		{
			List<IWebElement> list = FindElementsByTag(StringTable.Lookup(-61940747), null);
			if (list != null)
			{
				foreach (IWebElement webElement in list)
				{
					try
					{
						if (webElement.GetAttribute(StringTable.Lookup(-61943001)) != null)
						{
							if (webElement.GetAttribute(StringTable.Lookup(-61943001)).Contains(StringTable.Lookup(-61940744)))
							{
								return true;
							}
							if (webElement.GetAttribute(StringTable.Lookup(-61943001)).Contains(StringTable.Lookup(-61940843)) && (webElement.Text.Contains(StringTable.Lookup(-61940804)) || webElement.Text.Contains(StringTable.Lookup(-61940898))))
							{
								return true;
							}
						}
					}
					catch (Exception ex)
					{
					}
				}
			}
		}
		catch (Exception ex2)
		{
		}
		return false;
	}

	/// <summary>
	/// Clicks a class element and waits 5 seconds. Then, within a second container, it clicks
	/// through FirefoxBrowser's script the first input-tag element whose lower-cased attribute
	/// equals a looked-up value. Nothing happens when the first element is missing, and failures
	/// are swallowed.
	/// </summary>
	public static void ClickSecondaryButton()
	{
		try
		{
			IWebElement webElement = FindElementByClass(StringTable.Lookup(-61972805), null);
			if (webElement != null)
			{
				ClickElement(webElement);
				AppController.WaitWhileRunning(5.0);
				IWebElement webElement2 = FindElementByClass(StringTable.Lookup(-61972897), null);
				if (webElement2 != null)
				{
					foreach (IWebElement webElement3 in FindElementsByTag(StringTable.Lookup(-61934089), webElement2))
					{
						if (webElement3.GetAttribute(StringTable.Lookup(-61972890)) != null && webElement3.GetAttribute(StringTable.Lookup(-61972890)).ToLower()
							.Equals(StringTable.Lookup(-61934163)))
						{
							((IJavaScriptExecutor)FirefoxBrowser).ExecuteScript(StringTable.Lookup(-61947687), new object[] { webElement3 });
							AppController.WaitWhileRunning(2.0);
							break;
						}
					}
				}
			}
		}
		catch (Exception ex)
		{
		}
	}

	/// <summary>
	/// Finds a single element, using Firefox when its field is set and Chrome otherwise. A null
	/// parent searches the whole page; otherwise only the parent's descendants are searched. Any
	/// exception, including no match, gives null, so callers test for null rather than catch.
	/// </summary>
	public static IWebElement FindElementByClass(string className, IWebElement parent)
	{
		try
		{
			if (FirefoxBrowser != null)
			{
				return (parent == null) ? FirefoxBrowser.FindElementByClassName(className) : parent.FindElement(By.ClassName(className));
			}
			return (parent == null) ? ChromeBrowser.FindElementByClassName(className) : parent.FindElement(By.ClassName(className));
		}
		catch (Exception ex)
		{
		}
		return null;
	}

	/// <summary>
	/// Same pattern by ID; gives null when no element has that ID.
	/// </summary>
	public static IWebElement FindElementById2(string id, IWebElement parent)
	{
		try
		{
			if (FirefoxBrowser != null)
			{
				return (parent == null) ? FirefoxBrowser.FindElementById(id) : parent.FindElement(By.Id(id));
			}
			return (parent == null) ? ChromeBrowser.FindElementById(id) : parent.FindElement(By.Id(id));
		}
		catch (Exception ex)
		{
		}
		return null;
	}

	/// <summary>
	/// Same pattern by tag name; gives the first match, or null when there is none.
	/// </summary>
	public static IWebElement FindElementByTag(string tagName, IWebElement parent)
	{
		try
		{
			if (FirefoxBrowser != null)
			{
				return (parent == null) ? FirefoxBrowser.FindElementByTagName(tagName) : parent.FindElement(By.TagName(tagName));
			}
			return (parent == null) ? ChromeBrowser.FindElementByTagName(tagName) : parent.FindElement(By.TagName(tagName));
		}
		catch (Exception ex)
		{
		}
		return null;
	}

	/// <summary>
	/// Same pattern by name attribute; gives null when there is no match.
	/// </summary>
	public static IWebElement FindElementByName2(string name, IWebElement parent)
	{
		try
		{
			if (FirefoxBrowser != null)
			{
				return (parent == null) ? FirefoxBrowser.FindElementByName(name) : parent.FindElement(By.Name(name));
			}
			return (parent == null) ? ChromeBrowser.FindElementByName(name) : parent.FindElement(By.Name(name));
		}
		catch (Exception ex)
		{
		}
		return null;
	}

	/// <summary>
	/// Returns all class matches as a List. No match yields an empty list, but a driver exception
	/// yields null, so callers that count or index must handle both.
	/// </summary>
	public static List<IWebElement> FindElementsByClass(string className, IWebElement parent)
	{
		try
		{
			if (FirefoxBrowser != null)
			{
				return ((parent == null) ? FirefoxBrowser.FindElementsByClassName(className) : parent.FindElements(By.ClassName(className))).ToList<IWebElement>();
			}
			return ((parent == null) ? ChromeBrowser.FindElementsByClassName(className) : parent.FindElements(By.ClassName(className))).ToList<IWebElement>();
		}
		catch (Exception ex)
		{
		}
		return null;
	}

	/// <summary>
	/// Same as the class version for IDs, including null on an exception.
	/// </summary>
	public static List<IWebElement> FindElementsById2(string id, IWebElement parent)
	{
		try
		{
			if (FirefoxBrowser != null)
			{
				return ((parent == null) ? FirefoxBrowser.FindElementsById(id) : parent.FindElements(By.Id(id))).ToList<IWebElement>();
			}
			return ((parent == null) ? ChromeBrowser.FindElementsById(id) : parent.FindElements(By.Id(id))).ToList<IWebElement>();
		}
		catch (Exception ex)
		{
		}
		return null;
	}

	/// <summary>
	/// Unlike the other plural finders, this one returns an empty list on an exception, which is
	/// why callers loop over its result without a null check.
	/// </summary>
	public static List<IWebElement> FindElementsByTag(string tagName, IWebElement parent)
	{
		try
		{
			if (FirefoxBrowser != null)
			{
				return ((parent == null) ? FirefoxBrowser.FindElementsByTagName(tagName) : parent.FindElements(By.TagName(tagName))).ToList<IWebElement>();
			}
			return ((parent == null) ? ChromeBrowser.FindElementsByTagName(tagName) : parent.FindElements(By.TagName(tagName))).ToList<IWebElement>();
		}
		catch (Exception ex)
		{
		}
		return new List<IWebElement>();
	}

	/// <summary>
	/// Same pattern by name attribute; gives null on an exception.
	/// </summary>
	public static List<IWebElement> FindElementsByName2(string name, IWebElement parent)
	{
		try
		{
			if (FirefoxBrowser != null)
			{
				return ((parent == null) ? FirefoxBrowser.FindElementsByName(name) : parent.FindElements(By.Name(name))).ToList<IWebElement>();
			}
			return ((parent == null) ? ChromeBrowser.FindElementsByName(name) : parent.FindElements(By.Name(name))).ToList<IWebElement>();
		}
		catch (Exception ex)
		{
		}
		return null;
	}

	/// <summary>
	/// Runs the looked-up scroll script with the arguments 0 and the element's Y minus 150 through
	/// RunScript, which adds a 3-second wait. For example, an element at Y = 100 gives -50. On
	/// failure the error is logged and up to three retries follow; setting i to 3 stops the loop
	/// after the first success.
	/// </summary>
	public static void ScrollToElement(IWebElement element)
	{
		try
		{
			string text = string.Format(StringTable.Lookup(-61934465), 0, element.Location.Y - 150);
			RunScript(text);
		}
		catch (Exception ex)
		{
			new ErrorLogger(ex, string.Empty);
			for (int i = 0; i < 3; i++)
			{
				try
				{
					string text2 = string.Format(StringTable.Lookup(-61934465), 0, element.Location.Y - 150);
					RunScript(text2);
					i = 3;
				}
				catch (Exception ex2)
				{
				}
			}
		}
	}

	/// <summary>
	/// Scrolls, clicks through a script call that takes the element as its argument, and waits 4
	/// seconds; with ScrollToElement's wait, each click costs at least 7 seconds. On an exception
	/// it logs and retries the script click up to three times without scrolling again.
	/// </summary>
	public static void ClickElement(IWebElement element)
	{
		try
		{
			ScrollToElement(element);
			if (FirefoxBrowser != null)
			{
				((IJavaScriptExecutor)FirefoxBrowser).ExecuteScript(StringTable.Lookup(-61947687), new object[] { element });
			}
			else if (ChromeBrowser != null)
			{
				((IJavaScriptExecutor)ChromeBrowser).ExecuteScript(StringTable.Lookup(-61947687), new object[] { element });
			}
			AppController.WaitWhileRunning(4.0);
		}
		catch (Exception ex)
		{
			new ErrorLogger(ex, string.Empty);
			for (int i = 0; i < 3; i++)
			{
				try
				{
					if (FirefoxBrowser != null)
					{
						((IJavaScriptExecutor)FirefoxBrowser).ExecuteScript(StringTable.Lookup(-61947687), new object[] { element });
					}
					else if (ChromeBrowser != null)
					{
						((IJavaScriptExecutor)ChromeBrowser).ExecuteScript(StringTable.Lookup(-61947687), new object[] { element });
					}
					AppController.WaitWhileRunning(4.0);
					// Setting i to 3 ends the for loop after the first retry that does not throw.
					i = 3;
				}
				catch (Exception ex2)
				{
				}
			}
		}
	}

	/// <summary>
	/// Scrolls and then runs a second looked-up script on the element. It does not wait afterwards,
	/// and exceptions reach the caller.
	/// </summary>
	public static void ClickElementWithScript(IWebElement element)
	{
		ScrollToElement(element);
		if (FirefoxBrowser != null)
		{
			((IJavaScriptExecutor)FirefoxBrowser).ExecuteScript(StringTable.Lookup(-61972886), new object[] { element });
		}
		else if (ChromeBrowser != null)
		{
			((IJavaScriptExecutor)ChromeBrowser).ExecuteScript(StringTable.Lookup(-61972886), new object[] { element });
		}
	}

	/// <summary>
	/// Runs the script on whichever browser is active and then waits 3 seconds, even when neither
	/// browser exists.
	/// </summary>
	public static void RunScript(string script)
	{
		if (FirefoxBrowser != null)
		{
			((IJavaScriptExecutor)FirefoxBrowser).ExecuteScript(script, new object[0]);
		}
		else if (ChromeBrowser != null)
		{
			((IJavaScriptExecutor)ChromeBrowser).ExecuteScript(script, new object[0]);
		}
		AppController.WaitWhileRunning(3.0);
	}

	/// <summary>
	/// Win32 call that makes the browser's top-level window a child of the host panel.
	/// </summary>
	[DllImport("user32.dll", EntryPoint = "SetParent")]
	private static extern IntPtr SetParent(IntPtr childWindow, IntPtr newParent);

	/// <summary>
	/// Win32 call that positions and resizes a window; here it makes the window fill the panel.
	/// </summary>
	[DllImport("USER32.dll", EntryPoint = "MoveWindow")]
	private static extern bool MoveWindow(IntPtr window, int x, int y, int width, int height, bool repaint);

	/// <summary>
	/// Win32 call used with command 5 to show the window before it is re-parented.
	/// </summary>
	[DllImport("user32.dll", EntryPoint = "ShowWindow")]
	private static extern bool ShowWindow(IntPtr window, int command);
}
