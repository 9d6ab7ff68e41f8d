/*
 * Finds contact details for a profile, posts an HTML report of submitted proposals, pulls account
 * and project identifiers out of page content or JSON endpoints, and matches job types to message
 * templates. fetchContactinformation picks one of three sources based on
 * AppController.Settings.ProfileDetailsFetchType: a stored record lookup, a JSON API request, or a
 * driven Chrome session. It counts each call in BrowserAutomation.ProcessLimit, a shared counter
 * that makes it return an empty result once nine calls are counted. JSON responses are turned into
 * UTF-16 bytes and read by DataContractJsonSerializer into model types. Most failures are caught
 * and become null, empty or default results rather than exceptions.
 */
using Newtonsoft.Json;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Text;

internal sealed partial class ConnectionAutomation
{
    #region Public method

    /// <summary>
    /// Returns null when the profile already has both emails and phones, because contactInfo is
    /// never assigned on that path. Otherwise it returns whatever the chosen source produced. A
    /// null result and an object whose contacts list is null both mean nothing was found. Most
    /// paths end with a random countdown before returning.
    /// </summary>
    public static LIContactInfo fetchContactinformation(Profile3 datagrid)
    {
        LIContactInfo contactInfo = null;
        // Once the shared counter reaches 9, it returns an empty contact list at once. On that
        // path no lookup runs and no countdown is shown.
        if (BrowserAutomation.ProcessLimit >= 9)
        {
            contactInfo = new LIContactInfo();
            contactInfo.contacts = new List<Contact>();
            return contactInfo;
        }
        try
        {
            // The counter is raised before any lookup, so failed lookups count toward the limit
            // too. This method never lowers it.
            BrowserAutomation.ProcessLimit++;

            JalnotecHttpHelper httpHelper = new JalnotecHttpHelper();
            try
            {
                if (String.IsNullOrEmpty(datagrid.Emails) || String.IsNullOrEmpty(datagrid.Phones))
                {
                    contactInfo = ContactLookup.FetchContact(datagrid.ProfileID);

                    // A stored record whose contacts list is null counts as not found, so the
                    // configured fetch branch below gets its chance.
                    if (contactInfo != null && contactInfo.contacts == null)
                    {
                        contactInfo = null;
                    }

                    if (contactInfo == null)
                    {
                        if (AppController.Settings.ProfileDetailsFetchType == (Convert.ToInt32(ProfileDetailsFetchTypes.Signalhire)))
                        {
                            // The stored record is read again only if the update reports success.
                            // If the update fails, contactInfo stays null.
                            bool status = ContactLookup.UpdateAPIRecord(datagrid.ProfileID);
                            if (status)
                            {
                                contactInfo = ContactLookup.FetchContact(datagrid.ProfileID);
                            }
                        }
                        else if (AppController.Settings.ProfileDetailsFetchType == Convert.ToInt32(ProfileDetailsFetchTypes.Linkedin))
                        {
                            // The object is created before the request. If the request or the
                            // parse throws, the outer catch logs the error and the method returns
                            // this object with contacts still null.
                            contactInfo = new LIContactInfo();

                            #region Fetch contact information using API instead of browser

                            // Strips the profile-page prefix and every slash to get the bare id.
                            // For example, the prefix followed by "abc123/" becomes "abc123".
                            string profileid = datagrid.ProfileID.Replace("https://www.profinder.com/professional/tools/tvw3jg/", string.Empty).Replace("/", string.Empty);

                            string url = "https://www.profinder.com/api/consumer/professionals/" + profileid + "/";

                            // Headers come from GetLinkedInQueryString. The token is an MD5 hash
                            // of a fresh three-character random string, so it differs on each
                            // call.
                            string profilecontactstring = httpHelper.getHtmlfromUrl(new Uri(url), GetLinkedInQueryString("http://www.google.com/", "https://www.profinder.com/professional/tools/tvw3jg/" + profileid + "/"
                                , "token=" + CryptoHelper.GetMd5Hash(AppController.GenerateRandomString(3)), AppController.TimeZoneSuffix), "https://www.profinder.com/professional/tools/tvw3jg/" + profileid + "/", "http://www.google.com/", "en-US;q=0.6");

                            // The text is encoded as UTF-16 bytes, and DataContractJsonSerializer
                            // detects that encoding when it reads the stream.
                            using (MemoryStream memoryStream = new MemoryStream((Encoding.Unicode.GetBytes(profilecontactstring))))
                            {
                                DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(LIFoundContact));
                                LIFoundContact rootObject = (LIFoundContact)(ser.ReadObject(memoryStream));
                                if (rootObject != null)
                                {
                                    if (rootObject.data != null)
                                    {
                                        // The list is created only when the response has a data
                                        // object. Without one, contacts stays null and the result
                                        // reads as not found.
                                        contactInfo.contacts = new List<Contact>();
                                        if (rootObject.data.phoneNumbers != null)
                                        {
                                            foreach (LIContactPhoneNumber numberobj in rootObject.data.phoneNumbers)
                                            {
                                                // Each phone number becomes its own "phone" entry.
                                                // At most one "email" entry follows it.
                                                contactInfo.contacts.Add(new Contact { type = "phone", value = numberobj.number });
                                            }
                                        }
                                        if (rootObject.data.emailAddress != null)
                                        {
                                            contactInfo.contacts.Add(new Contact { type = "email", value = rootObject.data.emailAddress });
                                        }
                                    }
                                }
                            }
                            #endregion
                        }
                        else if (AppController.Settings.ProfileDetailsFetchType == Convert.ToInt32(ProfileDetailsFetchTypes.GetProspects))
                        {
                            try
                            {
                                // If a second tab is open, it is closed and focus returns to the
                                // first, so the navigation below happens in the main window.
                                if (BrowserAutomation.ChromeBrowser.WindowHandles.Count > 1)
                                {
                                    BrowserAutomation.ChromeBrowser.SwitchTo().Window(BrowserAutomation.ChromeBrowser.WindowHandles[1]);
                                    BrowserAutomation.ChromeBrowser.Close();
                                    BrowserAutomation.ChromeBrowser.SwitchTo().Window(BrowserAutomation.ChromeBrowser.WindowHandles[0]);
                                }

                                BrowserAutomation.ChromeBrowser.Navigate().GoToUrl("https://www.profinder.com/professional/tools/tvw3jg/" + datagrid.ProfileID + "/");
                                AppController.WaitWhileRunning(20);

                                #region Login Using Account Credentials

                                try
                                {
                                    // If the input lookup yields null, it logs in with the first
                                    // stored account and reloads the profile page. Any exception
                                    // thrown by the lookup is swallowed, and the step goes on
                                    // without logging in.
                                    IWebElement usernameinput = BrowserAutomation.ChromeBrowser.FindElementByClassName("auth__input");
                                    if (usernameinput == null)
                                    {
                                        AccountRecord2 profinderaccount = AccountData.GetAllAccounts()[0];
                                        bool loginstatus = BrowserAutomation.TryLogin(profinderaccount.UserName, profinderaccount.Password);
                                        if (loginstatus)
                                        {
                                            BrowserAutomation.ChromeBrowser.Navigate().GoToUrl("https://www.profinder.com/professional/tools/tvw3jg/" + datagrid.ProfileID + "/");
                                            AppController.WaitWhileRunning(20);

                                        }
                                        else
                                        {
                                            // A failed login returns an object with a null
                                            // contacts list, skipping the countdown at the end.
                                            contactInfo = new LIContactInfo();
                                            return contactInfo;
                                        }
                                    }
                                }
                                catch (Exception)
                                {
                                }
                                #endregion
                                // The button is looked up by up to three class names. When the
                                // first is not found, "btn-show-phone" takes priority over
                                // "show-phone-btn" if both exist. Any lookup error leaves the
                                // variable as it was.
                                IWebElement phonenumbersbutton = null;
                                try
                                {
                                    phonenumbersbutton = BrowserAutomation.ChromeBrowser.FindElementByClassName("show-phone");
                                }
                                catch (Exception)
                                {
                                }
                                try
                                {
                                    if (phonenumbersbutton == null)
                                    {
                                        phonenumbersbutton = BrowserAutomation.ChromeBrowser.FindElementByClassName("show-phone-btn");
                                        if (BrowserAutomation.ChromeBrowser.FindElementByClassName("btn-show-phone") != null)
                                        {
                                            phonenumbersbutton = BrowserAutomation.ChromeBrowser.FindElementByClassName("btn-show-phone");
                                        }
                                    }
                                }
                                catch (Exception)
                                {

                                }

                                // Without the button, an error is logged and contactInfo stays
                                // null, so the method returns null after the countdown.
                                if (phonenumbersbutton != null)
                                {
                                    BrowserAutomation.DismissPopups();
                                    // Scrolls so the button sits 150 pixels below the top of the
                                    // view. A button at Y = 900 gives window.scrollTo(0,750).
                                    string ssjs = string.Format("window.scrollTo({0},{1})", 0, (phonenumbersbutton.Location.Y - 150));
                                    BrowserAutomation.ChromeBrowser.ExecuteScript(ssjs);

                                    AppController.WaitWhileRunning(2);
                                    BrowserAutomation.DismissPopups();

                                    // The list exists before the click, so entries found later
                                    // always have a target. It also means this path returns an
                                    // empty list, not null, when nothing is found.
                                    contactInfo = new LIContactInfo();
                                    contactInfo.contacts = new List<Contact>();

                                    phonenumbersbutton.Click();
                                    AppController.WaitWhileRunning(10);
                                    try
                                    {
                                        try
                                        {
                                            // Selects the option with value "FI" in the country
                                            // select if one is present. Failures are ignored.
                                            IWebElement phonecountryinput = BrowserAutomation.ChromeBrowser.FindElementByClassName("phone-country");
                                            if (phonecountryinput != null)
                                            {
                                                SelectElement selectElement = new SelectElement(phonecountryinput);
                                                selectElement.SelectByValue("FI");
                                                AppController.WaitWhileRunning(1);
                                            }
                                        }
                                        catch (Exception)
                                        {
                                        }
                                        try
                                        {
                                            AppController.WaitWhileRunning(90);
                                        }
                                        catch (Exception) { }
                                    }
                                    catch (Exception)
                                    {
                                    }

                                    IWebElement element = null;
                                    try
                                    {
                                        // An element with id "confidential-email" means the
                                        // contact panel opened. Its absence sends the code to the
                                        // site-search fallback below.
                                        element = BrowserAutomation.ChromeBrowser.FindElementById("confidential-email");
                                    }
                                    catch (Exception)
                                    {
                                    }
                                    if (element != null)
                                    {
                                        if (element.GetAttribute("href") != null)
                                        {
                                            // An email is read only when the link's href does not
                                            // contain "hide-email", compared case-insensitively.
                                            if (!element.GetAttribute("href").ToLower().Contains("hide-email"))
                                            {
                                                // The href is then read from a different element,
                                                // the submit button matched by this XPath, not from
                                                // the confidential-email element.
                                                element = BrowserAutomation.FindElementByClass("//button[@type='submit']", null);
                                                if (element != null)
                                                {
                                                    var inaddress = element.GetAttribute("href").Trim().Replace("mailto:", string.Empty).Replace("_at_", string.Empty).Replace("_AT_", string.Empty).Replace("%20", string.Empty).Replace(" ", string.Empty);
                                                    if (inaddress.EndsWith("."))
                                                    {
                                                        inaddress = inaddress.Substring(0, inaddress.Length - 1);
                                                    }
                                                    contactInfo.contacts.Add(new Contact { type = "email", value = inaddress });

                                                }
                                            }

                                        }
                                    }
                                    else
                                    {
                                        // Fallback: opens the site home page and searches by the
                                        // profile's name. This branch always returns contactInfo,
                                        // whether or not an email was added.
                                        BrowserAutomation.ChromeBrowser.Navigate().GoToUrl("https://www.profinder.com/");
                                        AppController.WaitWhileRunning(10);


                                        // Uses the input inside the search container when it
                                        // exists. Otherwise it uses the first input on the page.
                                        IWebElement textfield = BrowserAutomation.ChromeBrowser.FindElementByClassName("search-profinder");
                                        if (textfield != null)
                                        {
                                            textfield = textfield.FindElement(By.TagName("input"));
                                        }
                                        else
                                        {
                                            textfield = BrowserAutomation.ChromeBrowser.FindElementByTagName("input");
                                        }

                                        if (textfield != null)
                                        {
                                            textfield.SendKeys(datagrid.Name);
                                            AppController.WaitWhileRunning(10);
                                            // At least two "search-results" containers are
                                            // required, and the entries are read from the second
                                            // one (index 1).
                                            if (BrowserAutomation.ChromeBrowser.FindElementsByClassName("search-results").Count > 1)
                                            {

                                                IWebElement allcontainer = BrowserAutomation.ChromeBrowser.FindElementsByClassName("search-results")[1];
                                                if (allcontainer != null)
                                                {


                                                    List<IWebElement> profilelist = allcontainer.FindElements(By.TagName("li")).ToList();

                                                    foreach (IWebElement liobj in profilelist)
                                                    {

                                                        // In each list item, the anchor in the second div
                                                        // identifies the profile and the third div supplies
                                                        // the email href. Items with fewer divs throw, and
                                                        // the catch below logs it.
                                                        List<IWebElement> divs = liobj.FindElements(By.TagName("div")).ToList();

                                                        IWebElement divelement = divs[1].FindElement(By.TagName("a"));
                                                        if (divelement != null)
                                                        {
                                                            if (divelement.GetAttribute("href") != null)
                                                            {
                                                                // The href is reduced to its bare id the same way as
                                                                // ProfileID and compared case-insensitively. The
                                                                // first matching item ends the search.
                                                                if (divelement.GetAttribute("href").Replace("https://www.profinder.com/professional/tools/tvw3jg/", string.Empty).Replace("/", string.Empty).ToLower().Equals(datagrid.ProfileID.ToLower()))
                                                                {
                                                                    divelement = divs[2];
                                                                    var inaddress = divelement.GetAttribute("href").Trim().Replace("mailto:", string.Empty).Replace("_at_", string.Empty).Replace("_AT_", string.Empty).Replace("%20", string.Empty).Replace(" ", string.Empty).Replace("?target_blank", string.Empty).Replace("?subject=Project%20inquiry", string.Empty).Replace("?subject=Profile%20inquiry", string.Empty).Replace("?subject=Request%20for%20quote", string.Empty).Replace("Project%20inquiry", string.Empty).Replace("Profile%20inquiry", string.Empty);

                                                                    if (inaddress.EndsWith("."))
                                                                    {
                                                                        inaddress = inaddress.Substring(0, inaddress.Length - 1);
                                                                    }
                                                                    // The entry is added only if it contains "@". The
                                                                    // method returns after the first matching profile
                                                                    // either way.
                                                                    if (inaddress.Contains("@"))
                                                                    {
                                                                        contactInfo.contacts.Add(new Contact { type = "email", value = inaddress });
                                                                    }
                                                                    return contactInfo;
                                                                }
                                                            }
                                                        }

                                                    }

                                                }
                                            }
                                        }
                                        else
                                        {
                                            new ErrorLogger(new Exception("Text field not found"), string.Empty);
                                        }
                                        return contactInfo;
                                    }

                                }
                                else
                                {
                                    new ErrorLogger(new Exception("No phone numbers found"), string.Empty);
                                }

                            }
                            catch (Exception ex)
                            {
                                // Errors from any browser step in this branch are logged here.
                                // contactInfo keeps whatever value it had when the error occurred.
                                new ErrorLogger(ex, string.Empty);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                new ErrorLogger(ex, string.Empty);
            }
        }
        catch (Exception ex)
        {
            new ErrorLogger(ex, string.Empty);
        }
        // Random.Next excludes its upper bound, so the countdown runs from 10 to 39. It is shown
        // only when EmbedProcessingForm is set.
        Random random = new Random();
        int _Random3;
        _Random3 = random.Next(10, 40);
        if (AppController.EmbedProcessingForm != null)
            AppController.ShowCountdownSeconds(_Random3, AppController.EmbedProcessingForm != null ? AppController.EmbedProcessingForm.lblStatus : AppController.ProcessingForm.lblStatus);
        return contactInfo;
    }

    #endregion

    /// <summary>
    /// First runs OutreachWorkflow.SafeRun for AccountID, then reloads settings. A report is built
    /// only when notification recipients are configured. The report's account comes from
    /// LoadProposalsProcessing, not from the AccountID parameter. All exceptions are swallowed, so
    /// a failure ends the method with no sign.
    /// </summary>
    public static void S_createandsaveproposalmessagestream(int AccountID)
    {
        try
        {
            OutreachWorkflow.SafeRun(AccountID);
            // Settings are reloaded from storage here, so the Notifications recipients and later
            // reads use the saved values.
            AppController.Settings = SettingsSerializer.Load();

            if (!String.IsNullOrEmpty(AppController.Settings.Notifications))
            {
                ProposalsProcessing ProposalsProcessingObj = LoadProposalsProcessing();

                AccountRecord2 accountobj = AccountData.FindAccountById(ProposalsProcessingObj.AccountID);


                // Builds one HTML string: a wrapper, a header block, then one fixed-width table
                // per proposal, then closing tags.
                StringBuilder stbuilderobject = new StringBuilder("<div style=\"width:600px\">");

                stbuilderobject.Append("<table align=\"left\" width=\"200\" border=\"0\" cellpadding=\"0\" cellspacing=\"0\" style=\"border-collapse:collapse;mso-table-lspace:0pt;mso-table-rspace:0pt;border-spacing:0;width:200px\">");
                stbuilderobject.Append("<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\">");
                stbuilderobject.Append("<html xmlns=\"http://www.w3.org/1999/xhtml\">");
                stbuilderobject.Append("<head>");
                stbuilderobject.Append("<meta http-equiv=\"Content-Type\" content=\"text/html; charset=UTF-8\">");
                stbuilderobject.Append("<title>Progress Report</title>");
                stbuilderobject.Append("<meta name=\"viewport\" content=\"width=device-width, initial-scale=1.0\">");
                stbuilderobject.Append("</head>");
                stbuilderobject.Append("<body><center>");
                stbuilderobject.Append("</table>");

                // Profiles are loaded once and searched in memory for each proposal.
                List<ProposalRecord> projectbidding = GetUnnotifiedSubmittedProposals(accountobj.AccountID);
                List<Profile3> clientprofile = GetAllProfiles();
                foreach (ProposalRecord Datagridobj in projectbidding)
                {
                    // The client profile is found only when ClientProfileID is non-empty. It is
                    // the first profile whose Name contains the proposal's Name, so "Ann" matches
                    // "Ann Lee". With no match, the cells show "NotFound".
                    Profile3 clientprofileobj = Datagridobj.ClientProfileID.Length > 0 ? clientprofile.Where((Profile3 arg) => arg.Name.Contains(Datagridobj.Name)).FirstOrDefault() : null;
                    stbuilderobject.Append("<table align=\"left\" width=\"200\" border=\"0\" cellpadding=\"0\" cellspacing=\"0\" style=\"border-collapse:collapse;mso-table-lspace:0pt;mso-table-rspace:0pt;border-spacing:0;width:200px\">");
                    stbuilderobject.Append(string.Format("<tr><td class=\"esd-block-text\" align=\"center\" style=\"padding:0;Margin:0\"><h3>{0}</h3></td></tr>", Datagridobj.Name));
                    stbuilderobject.Append(string.Format("<tr><td class=\"esd-block-text\" align=\"center\" style=\"padding:0;Margin:0\"><h4>{0}</h4></td></tr>", Datagridobj.JobType));
                    stbuilderobject.Append(string.Format("<tr><td class=\"esd-block-text\" align=\"center\" style=\"padding:0;Margin:0\"><h4>{0}</h4></td></tr>", Datagridobj.ProfileURL));
                    stbuilderobject.Append(string.Format("<tr><td class=\"esd-block-text\" align=\"center\" style=\"padding:0;Margin:0\"><h3>{0}</h3></td></tr>", (clientprofileobj != null) ? clientprofileobj.Name : "NotFound"));
                    stbuilderobject.Append(string.Format("<tr><td class=\"esd-block-text\" align=\"center\" style=\"padding:0;Margin:0\"><h3>{0}</h3></td></tr>", (clientprofileobj != null) ? clientprofileobj.Location : "NotFound"));
                    stbuilderobject.Append(string.Format("<tr><td class=\"esd-block-text\" align=\"center\" style=\"padding:0;Margin:0\"><h3>{0}</h3></td></tr>", (clientprofileobj != null) ? ("https://www.profinder.com/professional/tools/tvw3jg/" + clientprofileobj.ProfileID) : "NotFound"));
                    // ProposalDate is parsed with the current culture and printed as time, for
                    // example "02:30 PM", then as "MM/dd/yyyy". A date that fails to parse throws
                    // and ends the method before anything is sent.
                    stbuilderobject.Append(string.Format("<tr><td class=\"esd-block-text\" align=\"center\" style=\"padding:0;Margin:0\"><h4 style=\"color:#00fb41\">{0}</h4></td></tr>", DateTime.Parse(Datagridobj.ProposalDate).ToString("hh:mm tt")));
                    stbuilderobject.Append(string.Format("<tr><td class=\"esd-block-text\" align=\"center\" style=\"padding:0;Margin:0\"><h4 style=\"color:#00fb41\">{0}</h4></td></tr>", DateTime.Parse(Datagridobj.ProposalDate).ToString("MM/dd/yyyy")));
                    stbuilderobject.Append("</table>");
                    // Each profile is marked notified as its row is written, before the upload. A
                    // later failure leaves the earlier rows marked but unsent.
                    SetProfileNotified(Datagridobj.ProfileID);
                }
                stbuilderobject.Append("</center></div></body></html></div></div>");
                // The key/value list goes to the server template. Both AccountID and AccountName
                // carry the account's UserName.
                List<TemplateData> serverdatamodel = new List<TemplateData>
                {
                    new TemplateData
                    {
                        // The total is the number of proposals in the report. SentDate uses local
                        // time in "dd-MM-yyyy HH:mm:ss" format.
                        Key = "TotalProposals",
                        Value = projectbidding.Count.ToString()
                    },
                    new TemplateData
                    {
                        Key = "SentDate",
                        Value = DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss")
                    },
                    new TemplateData
                    {
                        Key = "TemplateBody",
                        Value = stbuilderobject.ToString()
                    },
                    new TemplateData
                    {
                        Key = "AccountID",
                        Value = accountobj.UserName.ToString()
                    },
                    new TemplateData
                    {
                        Key = "AccountName",
                        Value = accountobj.UserName
                    }
                };
                // The stored key is sent only as its MD5 hash in auth_token. The Json.NET array of
                // key/value objects goes in notification_emails.
                string authtoken = AppController.ReadStoredKey();
                WebClient webClient = new WebClient();
                webClient.Headers.Clear();
                webClient.Encoding = Encoding.UTF8;
                string serverjsonmodel = JsonConvert.SerializeObject(serverdatamodel);
                NameValueCollection nvc = new NameValueCollection
                {
                    {
                        "auth_token",
                        CryptoHelper.GetMd5Hash(authtoken)
                    },
                    {
                        "notification_emails",
                        serverjsonmodel
                    },
                    {
                        "receiver_emails",
                        AppController.Settings.Notifications
                    },
                    {
                        "subject",
                        "Proposal Notifications"
                    }
                };
                // These ServicePointManager settings are process-wide, so they also affect every
                // later request in the application.
                ServicePointManager.Expect100Continue = true;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                // The service base URL is fetched anew from LicenseFacade.GetToken and stored in
                // shared fields. "EmailSender.php" is appended to form the post target.
                AppController.ServiceUrl = LicenseFacade.GetToken();
                LicenseFacade.sharedToken = AppController.ServiceUrl + "EmailSender.php";
                webClient.UploadValues(LicenseFacade.sharedToken, nvc);
                // Runs only after the upload returns without throwing.
                FillScratchTable();
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Returns an identifier taken first from page elements and then from a profile JSON endpoint.
    /// It returns an empty string when neither yields one or when an error escapes.
    /// </summary>
    public static string GetSourceAccountID()
    {
        string htmlcode = string.Empty;
        try
        {
            // Each element's Text is checked for "publicDescription". If the Text is null or lacks
            // it, the innerHTML is checked instead. The first element that parses returns the
            // cleaned request value.
            List<IWebElement> ContentT = BrowserAutomation.FindElementsByTag("full", null);
            foreach (IWebElement element in ContentT)
            {
                try
                {
                    if (element.Text != null)
                    {
                        if (element.Text.Contains("publicDescription"))
                        {
                            using (MemoryStream memoryStream = new MemoryStream(Encoding.Unicode.GetBytes(element.Text)))
                            {
                                DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(MyMessagingRoot));
                                MyMessagingRoot rootObject = (MyMessagingRoot)ser.ReadObject(memoryStream);

                                if (rootObject != null)
                                {
                                    // Removes the marker prefix, every slash, and the closing
                                    // anchor fragment from the request string.
                                    string ProjectNumber = rootObject.request.Replace("publicDescription grey\">", string.Empty);
                                    ProjectNumber = ProjectNumber.Replace("/", string.Empty);
                                    ProjectNumber = ProjectNumber.Replace("</a>", string.Empty);
                                    ProjectNumber = ProjectNumber.Replace("/", string.Empty);
                                    return ProjectNumber;

                                }
                            }


                        }
                        else
                        {
                            if (element.GetAttribute("innerHTML").Contains("publicDescription"))
                            {
                                using (MemoryStream memoryStream = new MemoryStream(Encoding.Unicode.GetBytes(element.GetAttribute("innerHTML"))))
                                {
                                    DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(MyMessagingRoot));
                                    MyMessagingRoot rootObject = (MyMessagingRoot)ser.ReadObject(memoryStream);

                                    if (rootObject != null)
                                    {
                                        string ProjectNumber = rootObject.request.Replace("publicDescription grey\">", string.Empty);
                                        ProjectNumber = ProjectNumber.Replace("/", string.Empty);
                                        ProjectNumber = ProjectNumber.Replace("</a>", string.Empty);
                                        ProjectNumber = ProjectNumber.Replace("/", string.Empty);
                                        return ProjectNumber;

                                    }
                                }

                            }

                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failure on one element is logged and the scan moves on to the next
                    // element.
                    new ErrorLogger(ex, string.Empty);
                }
            }

            String url = "https://www.profinder.com/professional/api/profile/";

            JalnotecHttpHelper httpHelper = new JalnotecHttpHelper();
            NameValueCollection nvc = SearchQueryBuilder.BuildRequestHeaders("http://www.google.com/", string.Empty, string.Empty, AppController.TimeZoneSuffix);

            // The referrer is the current browser URL, taken from the Firefox driver when one
            // exists and from Chrome otherwise.
            htmlcode = httpHelper.getHtmlfromUrl(new Uri(url), nvc, BrowserAutomation.FirefoxBrowser != null ? BrowserAutomation.FirefoxBrowser.Url : BrowserAutomation.ChromeBrowser.Url.ToString(), "http://www.google.com/", "en-US;q=0.6");

            using (MemoryStream memoryStream = new MemoryStream((Encoding.Unicode.GetBytes(htmlcode))))
            {
                DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(LIProfile));
                LIProfile rootObject = (LIProfile)(ser.ReadObject(memoryStream));
                if (rootObject != null)
                {
                    if (rootObject.included != null)
                    {
                        if (rootObject.included.Count > 0)
                        {
                            // Returns the text after the last colon of the first included
                            // entityUrn, so "urn:x:998" yields "998". An urn with no colon is
                            // returned whole, because LastIndexOf gives -1.
                            return rootObject.included[0].entityUrn.Substring(rootObject.included[0].entityUrn.LastIndexOf(":") + 1);
                        }
                    }

                }
            }
        }
        catch (Exception ex)
        {
            // On failure, the raw response text is logged before the exception itself, so the log
            // holds what failed to parse.
            new ErrorLogger(new Exception(htmlcode), string.Empty);
            new ErrorLogger(ex, string.Empty);
        }
        return string.Empty;
    }

    /// <summary>
    /// Used to parse profile information using Webclient and fetch Conversation ID and Project bidding ID
    /// </summary>
    /// <param name="httpHelper"></param>
    /// <param name="Profilenumber"></param>
    /// <param name="ProfileNumber2"></param>
    /// <returns></returns>
    public static ClientMessagingRoot getClientReceiverDetails(JalnotecHttpHelper httpHelper, string Profilenumber, string ProfileNumber2)
    {
        // Starts with an empty result and returns it only when a user-type included entry with an
        // entityUrn exists. In every other case the method returns null.
        ClientMessagingRoot returnObject = new ClientMessagingRoot();

        string url = "https://www.profinder.com/api/consumer/projects/" + Profilenumber + "/?includeLocation=true&includeProfessional=true&includeQuoteCount=true&includeFiles=true&includeQuotationVolume=true&includeYourQuote=true&includeIsNewForProfessional=true&includeDescriptionForProfessional=false&includeJobType=false&includeExpired=false";

        NameValueCollection nvc = SearchQueryBuilder.BuildRequestHeaders("http://www.google.com/", "https://www.profinder.com/professional/project/", string.Empty, AppController.TimeZoneSuffix);

        string htmlcode = httpHelper.getHtmlfromUrl(new Uri(url), nvc, "https://www.profinder.com/professional/project/", "http://www.google.com/", "en-US;q=0.6");

        // Every occurrence of the underscore form in the response is replaced with the dotted form
        // before the text is parsed.
        htmlcode = htmlcode.Replace("com_included_ProjectInfo_messaging_major_throughput", "com.included.ProjectInforMessaging.Major.Throughput");
        // The full response body is written to the error log on every call, wrapped as an
        // exception message.
        new ErrorLogger(new Exception(htmlcode), string.Empty);
        using (MemoryStream memoryStream = new MemoryStream((Encoding.Unicode.GetBytes(htmlcode))))
        {

            DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(ProfinderProject));
            ProfinderProject rootObject = (ProfinderProject)(ser.ReadObject(memoryStream));

            // Because && binds tighter than ||, the firstName check applies only to the "consumer"
            // alternative. The first entry matching any listed type is taken.
            ProfinderProjectInfoIncluded OtherEnUserName = rootObject.included.Where(r => r.Type.Equals("com.datanomic.auth_auth.v1.EnterpriseUser") || r.Type.Equals("profile") || r.Type.Equals("com.datanomic.entity_person.v1.Profile") || r.Type.Equals("consumer")
            && r.firstName != null).FirstOrDefault();

            ProfinderProjectInfoIncluded ProjectNumberOBJ = rootObject.included.Where(r => r.Type.Equals("messageThread.major.throughput")).FirstOrDefault();

            if (ProjectNumberOBJ != null)
            {
                // The project number is the text after the last "-" in entityUrn, so
                // "urn:thread-ab77" yields "ab77". That text is then passed through
                // AppController.ExtractDigits.
                returnObject.ProjectNumber = ProjectNumberOBJ.entityUrn.Substring(ProjectNumberOBJ.entityUrn.LastIndexOf("-") + 1);
                returnObject.ProjectNumber = AppController.ExtractDigits(returnObject.ProjectNumber);
            }

            if (OtherEnUserName != null)
            {
                if (OtherEnUserName.entityUrn != null)
                {
                    String other_en = OtherEnUserName.entityUrn.Replace("urn:enUser:", string.Empty).Replace("/aspects/profile", string.Empty);

                    // Scans every included entry. Each "consumer" entry whose id differs from
                    // ProfileNumber2 and has a first name overwrites the messaging fields, so the
                    // last such entry wins.
                    foreach (ProfinderProjectInfoIncluded includedObj in rootObject.included)
                    {
                        if (includedObj.Type != null)
                        {
                            if (includedObj.Type.Equals("consumer"))
                            {
                                other_en = includedObj.entityUrn.Replace("urn:enUser:", string.Empty).Replace("/aspects/profile", string.Empty);

                                if (!ProfileNumber2.Equals(other_en) && !string.IsNullOrEmpty(includedObj.firstName))
                                {
                                    returnObject.MessagingID = other_en;
                                    returnObject.ProfileFirstName = includedObj.firstName;
                                    returnObject.ProfileLastName = includedObj.lastName;
                                }
                            }
                            else if (includedObj.Type.Equals("messageThread.major.throughput"))
                            {
                                // The conversation id is the message-thread entityUrn with its
                                // fixed prefix removed.
                                returnObject.ConversationID = includedObj.entityUrn.Replace("urn:auth:urn:entity:message.major.throughput:", string.Empty);
                            }
                        }
                    }
                    // Returned even when no entry in the loop matched. In that case only
                    // ProjectNumber may be set.
                    return returnObject;
                }

            }
        }
        return null;
    }

    #region Login Profinder Account
    public static void LoginProfinder(JalnotecHttpHelper httpHelper)
    {
    }

    #endregion

    /// <summary>
    /// Reads the shared currentProject and looks for an entry whose entityUrn is exactly
    /// "urn:project:{n}:tracking", so project 42 needs "urn:project:42:tracking". It returns an
    /// empty string when currentProject is null or nothing matches.
    /// </summary>
    private static string GetTrackingId(string projectNumber)
    {
        if (currentProject != null)
        {
            foreach (ProfinderProjectInfoIncluded includedObj in currentProject.included)
            {
                if (includedObj.entityUrn != null)
                {
                    if (includedObj.entityUrn.Equals("urn:project:" + projectNumber + ":tracking"))
                    {
                        return includedObj.trackingId;
                    }
                }
            }
        }
        return string.Empty;
    }

    /// <summary>
    /// Checks run in a fixed order, and the first decisive one wins. Text containing "hourly rate"
    /// returns true. Then an empty keyword list or "*" returns true, "na" returns false, a known
    /// culture name returns false, and an exact keyword match returns true. Comparisons are
    /// case-sensitive, and only the text is trimmed. For example, keywords ["plumbing"] with "
    /// plumbing " return true.
    /// </summary>
    public static bool IsKeywordsMatching(List<string> KeywordsInText, string browserstring)
    {
        browserstring = browserstring.Trim();
        if (browserstring.Contains("hourly rate"))
        {
            return true;
        }
        else
        {
            if (KeywordsInText.Count <= 0 || KeywordsInText.Contains("*"))
                return true;
            else if (browserstring.Trim().Equals("na"))
                return false;
            else if (IsKnownCulture(browserstring))
                return false;
            else if (KeywordsInText.Contains(browserstring))
                return true;
        }

        // With "*ALL*" in the list, a match against BlockedTerms returns true. Otherwise the
        // checks below decide.
        if (KeywordsInText.Contains("*ALL*"))
        {
            bool status = MatchesAnyTerm(browserstring, BlockedTerms);

            if (status)
                return true;
        }

        // The final result depends on AllowedTerms only when "hourly rate" is itself one of the
        // keywords. Otherwise it is false.
        if (KeywordsInText.Contains("hourly rate"))
        {
            return MatchesAnyTerm(browserstring, AllowedTerms);
        }
        else
        {
            return false;
        }
    }

    #region process Proposals
    /// <summary>
    /// message defaults to the proposal's Template and isMatched to false. The first template that
    /// matches supplies the message and stops the loop. Comparisons lower-case, trim and drop all
    /// spaces on both sides.
    /// </summary>
    private static void ProcessProposal(ProposalsProcessing obj_proposal, List<ClientMessageInfo> templates, FoundProposal founded_proposal, out string message, out bool isMatched)
    {
        message = obj_proposal.Template;
        // The short form is the job type before its first '-'. For example, "Painting - Interior"
        // gives "Painting ", which becomes "painting" once normalized.
        string stringToCheck = founded_proposal.JobType.Contains("-") ? founded_proposal.JobType.Substring(0, founded_proposal.JobType.IndexOf('-')) : founded_proposal.JobType;
        isMatched = false;
        foreach (ClientMessageInfo othObj in templates)
        {
            isMatched = false;

            // ExactMatch templates compare against the whole job type. All others compare against
            // the short form before the dash.
            if (othObj.ExactMatch)
            {
                if (founded_proposal.JobType.ToLower().Trim().Replace(" ", string.Empty).Equals(othObj.Keywords.ToLower().Trim().Replace(" ", string.Empty)))
                {
                    message = othObj.Message;
                    isMatched = true;
                    break;
                }
            }
            else
            {
                if (stringToCheck.ToLower().Trim().Replace(" ", string.Empty).Equals(othObj.Keywords.ToLower().Trim().Replace(" ", string.Empty)))
                {
                    message = othObj.Message;
                    isMatched = true;
                    break;
                }

            }
        }
    }
    /// <summary>
    /// Returns every template whose keywords equal the normalized short job type, in list order.
    /// The ExactMatch flag is not consulted, and an empty list means no match.
    /// </summary>
    private static List<ClientMessageInfo> ProcessOtherProposal(ProposalsProcessing obj_proposal, List<ClientMessageInfo> templates, FoundProposal founded_proposal)
    {
        List<ClientMessageInfo> proposalTemplates;

        string stringToCheck = founded_proposal.JobType.Contains("-") ? founded_proposal.JobType.Substring(0, founded_proposal.JobType.IndexOf('-')) : founded_proposal.JobType;

        proposalTemplates = new List<ClientMessageInfo>();

        foreach (ClientMessageInfo othObj in templates)
        {
            if (stringToCheck.ToLower().Trim().Replace(" ", string.Empty).Equals(othObj.Keywords.ToLower().Trim().Replace(" ", string.Empty)))
            {
                proposalTemplates.Add(othObj);

            }

        }
        return proposalTemplates;
    }

    #endregion

    /// <summary>
    /// Builds request headers. The referer is target_url, accept comes from
    /// AppController.LastError, and sec-fetch-dest comes from AppController.TimeZoneSuffix. The
    /// remaining headers are fixed values for a same-origin XMLHttpRequest in CORS mode.
    /// </summary>
    public static NameValueCollection GetLinkedInQueryString(string user_name_or_email, string password, string target_url, string authtoken)
    {
        NameValueCollection buildString = new NameValueCollection();
        buildString.Add("accept", AppController.LastError);
        buildString.Add("referer", target_url);
        buildString.Add("x-requested-with", "XMLHttpRequest");
        buildString.Add("sec-fetch-dest", AppController.TimeZoneSuffix);
        buildString.Add("sec-fetch-site", "same-origin");
        buildString.Add("sec-fetch-mode", "cors");
        return buildString;
    }
}
