/*
 * Drives a browser session through prospect profiles. ProcessProposals loads recent unsent
 * records, keeps the invitation ones and hands each one to ProcessProspect. ProcessProspect opens
 * the profile, picks message and connection-request texts from the candidate templates, sends the
 * message and may follow up with a connection request. SendConnectionRequest makes the same
 * template choice but only for the connection-request text. FetchContactDetails appends submitted
 * and pending proposal records to a spreadsheet through SheetsWriter. Every step reads markers and
 * variable names through StringTable.Lookup and acts on whatever page the previous
 * BrowserAutomation navigation left open, so the order of calls matters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OpenQA.Selenium;

internal sealed partial class ConnectionAutomation
{
    /// <summary>
    /// Reads the items listed inside the first dialog on the page, or inside the page-level
    /// container when there is no dialog. It strips two looked-up substrings from one attribute of
    /// each item and keeps each resulting value only once. Any exception is handed to ErrorLogger
    /// and the method returns false.
    /// </summary>
    public static bool CollectProfileLinks(string url)
    {
        bool flag;
        string str = string.Empty;
        IWebElement webElement = null;
        try
        {
            IWebElement webElement1 = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61938744), null);
            List<IWebElement> webElements = BrowserAutomation.FindElementsByClass(StringTable.Lookup(-61939292), webElement1);
            // When more than one dialog matches, DismissPopups and TryConfirmAction run first. The
            // list is then read again, so the later lookups use the elements left after those
            // actions.
            if (webElements.Count > 1)
            {
                BrowserAutomation.DismissPopups();
                BrowserAutomation.TryConfirmAction();
                webElements = BrowserAutomation.FindElementsByClass(StringTable.Lookup(-61939292), webElement1);
            }
            // The page-wide match is the fallback container. When at least one dialog exists, the
            // search is narrowed to the first dialog, so items outside it are ignored.
            webElement = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61939492), null);
            if (webElements.Count > 0)
            {
                webElement = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61939492), webElements[0]);
            }
            List<IWebElement> list = BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61939461), webElement)
                .ToList<IWebElement>();
            str = string.Empty;
            List<string> strs = new List<string>();
            foreach (IWebElement webElement2 in list)
            {
                webElement = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61939551),
                    webElement2);
                if (webElement != null)
                {
                    str = webElement.GetAttribute(StringTable.Lookup(-61939648));
                    str = str.Replace(StringTable.Lookup(-61947714), string.Empty);
                    str = str.Replace(StringTable.Lookup(-61947788), string.Empty);
                    // Values already collected are skipped. Two items whose attributes differ only
                    // by the stripped substrings therefore count once.
                    if (strs.Contains(str))
                    {
                        continue;
                    }
                    strs.Add(str);
                }
            }
            flag = false;
        }
        catch (Exception exception1)
        {
            Exception exception = exception1;
            new ErrorLogger(exception, string.Empty);
            return false;
        }
        return flag;
    }

    /// <summary>
    /// Sends text to an element and then pauses through WaitWhileRunning(1). A null or empty value,
    /// or a value exactly equal to the looked-up token, presses Enter instead. Any other value has
    /// two looked-up substrings removed first, so a token buried in longer text is dropped rather
    /// than pressed.
    /// </summary>
    public static void TypeIntoElement(IWebElement element, string keys)
    {
        if (!string.IsNullOrEmpty(keys))
        {
            if (!keys.Equals(StringTable.Lookup(-61945501)))
            {
                element.SendKeys(keys.Replace(StringTable.Lookup(-61946391), string.Empty)
                    .Replace(StringTable.Lookup(-61945501), string.Empty));
                AppController.WaitWhileRunning(1);
                return;
            }
            element.SendKeys(OpenQA.Selenium.Keys.Enter);
            AppController.WaitWhileRunning(1);
            return;
        }
        element.SendKeys(OpenQA.Selenium.Keys.Enter);
        AppController.WaitWhileRunning(1);
    }

    public static void ProcessProposals(ProposalsProcessing reply,
        List<ClientMessageInfo> abbProposalDataList)
    {
        try
        {
            // The count comes from a per-account variable whose name is built as prefix, account
            // ID and suffix. An empty value gives 5. A non-numeric value makes Convert.ToInt32
            // throw; the outer catch takes it, and no prospect is processed in that run.
            Int32 num = !string.IsNullOrEmpty(VariableStore.GetVariableByName(StringTable.Lookup(-61938216) + reply.AccountID.ToString() + StringTable.Lookup(-61950301))
                .Value)
                ? Convert.ToInt32(VariableStore.GetVariableByName(StringTable.Lookup(-61938216) + reply.AccountID.ToString() + StringTable.Lookup(-61950301))
                    .Value)
                : 5;
            List<ProposalRecord> proposals = GetRecentUnsentMessages(num);
            // Only records flagged Is_Invitation go on. When none are left, nothing is logged or
            // processed.
            proposals = (
                from item in proposals
                where item.Is_Invitation
                select item
                ).ToList<ProposalRecord>();
            if (proposals.Count > 0)
            {
                ActivityLog.WriteHeader(StringTable.Lookup(-61950394) + proposals.Count.ToString());
                foreach (ProposalRecord proposal in proposals)
                {
                    // Each prospect has its own try block. A failure, such as a null Seniority
                    // reaching Split in ProcessProspect, is handed to ErrorLogger and the loop
                    // moves on to the next record.
                    try
                    {
                        ProcessProspect(proposal, reply, abbProposalDataList);
                        continue;
                    }
                    catch (Exception exception1)
                    {
                        Exception exception = exception1;
                        new ErrorLogger(exception, string.Empty);
                    }
                }
            }
        }
        catch (Exception exception3)
        {
            Exception exception2 = exception3;
            new ErrorLogger(exception2, string.Empty);
        }
    }

    /// <summary>
    /// Starts from the account-level ClientMessage and ConnectionRequest texts with keyword ID 0.
    /// These are replaced only when a chosen candidate has a non-empty ClientMessage. The root
    /// element's class decides whether the profile is recorded as already handled; otherwise a
    /// button carrying a third marker is required before anything is sent.
    /// </summary>
    private static void ProcessProspect(ProposalRecord finalProposal,
        ProposalsProcessing proposalsObject, List<ClientMessageInfo> abbProposalDataList)
    {
        Profile3 gd;
        List<IWebElement> webElements = null;
        IWebElement webElement1 = null;
        IWebElement webElement2 = null;
        string str = proposalsObject.ClientMessage;
        string str1 = proposalsObject.ConnectionRequest;
        // The mode starts as a looked-up default and is replaced when the variable is non-empty.
        // Only one specific other value turns on the connection step after the message.
        string str2 = StringTable.Lookup(-61956007);
        int num;

        if (!string.IsNullOrEmpty(VariableStore.GetVariableByName(StringTable.Lookup(-61956024))
            .Value))
        {
            str2 = VariableStore.GetVariableByName(StringTable.Lookup(-61956024))
                .Value;
        }
        num = 0;
        BrowserAutomation.NavigateTo(finalProposal.ProfileURL, 10, true);
        IWebElement webElement3 = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61938744), null);
        // When the root element is missing, the method returns with nothing recorded for the
        // prospect.
        if (webElement3 == null)
        {
            return;
        }
        // With the first marker, the record is marked with -1 and ProfileTracker.ExcludeProfile also gets the
        // client profile ID. With the second marker, only the -1 mark is written.
        if (webElement3.GetAttribute(StringTable.Lookup(-61938691))
            .Contains(StringTable.Lookup(-61938707)))
        {
            MarkMessageSent(finalProposal.ProfileID, -1);
            ProfileTracker.ExcludeProfile(finalProposal.ClientProfileID);
            return;
        }
        if (webElement3.GetAttribute(StringTable.Lookup(-61938691))
            .Contains(StringTable.Lookup(-61938753)))
        {
            MarkMessageSent(finalProposal.ProfileID, -1);
            return;
        }
        IWebElement webElement5 = null;
        // The first child element whose class holds the marker becomes the button. It is used for
        // sending the message and, later, for opening the connection dialog. Without it the
        // prospect is left unrecorded.
        foreach (IWebElement webElement4 in BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61940747), webElement3))
        {
            if (!webElement4.GetAttribute(StringTable.Lookup(-61938691))
                .Contains(StringTable.Lookup(-61938886)))
            {
                continue;
            }
            webElement5 = webElement4;
            break;
        }
        if (webElement5 == null)
        {
            return;
        }
        BrowserAutomation.DismissPopups();
        // The candidate templates come from ProcessOtherProposal using the prospect's JobType. An empty list leaves
        // the account-level texts in place.
        List<ClientMessageInfo> proposals =
            ProcessOtherProposal(proposalsObject, abbProposalDataList, new FoundProposal
            {
                JobType = finalProposal.JobType
            });
        if (proposals.Count > 0)
        {
            bool flag = false;
            foreach (ClientMessageInfo proposal in proposals)
            {
                if (flag)
                {
                    break;
                }
                if (string.IsNullOrEmpty(proposal.Seniority))
                {
                    continue;
                }
                // Worked example: "Senior, Vice President" splits on commas into "Senior" and "
                // Vice President". Each part is trimmed and split on spaces, giving three tokens.
                // Candidates with an empty seniority or with six or more tokens are skipped.
                List<string> ListProfileSenirity = proposal.Seniority.Split(new Char[] {','})
                    .SelectMany(y => y.Trim().Split(' '))
                    .ToList();
                if (ListProfileSenirity.Count >= 6)
                {
                    continue;
                }
                if (flag)
                {
                    break;
                }
                List<string> ListKeyWordSiniority = finalProposal.Seniority.Split(new Char[] {','})
                    .SelectMany(x => x.Trim().Split(' '))
                    .ToList();
                // zero is the first candidate whose trimmed seniority equals the prospect's
                // trimmed seniority. When there is none, the current candidate is chosen as soon
                // as any prospect token appears among its tokens. For example, a prospect with
                // "Senior Manager" matches a candidate that lists "Senior".
                ClientMessageInfo zero = proposals.FirstOrDefault(a =>
                    a.Seniority != null && a.Seniority.Trim() == finalProposal.Seniority.Trim());
                if (zero == null)
                {
                    foreach (string str6 in ListKeyWordSiniority)
                    {
                        if (flag)
                        {
                            break;
                        }
                        if (!ListProfileSenirity.Contains(str6.Trim()))
                        {
                            continue;
                        }
                        if (!string.IsNullOrEmpty(proposal.ClientMessage))
                        {
                            num = proposal.KeywordID;
                            str = proposal.ClientMessage;
                            str1 = proposal.ConnectionRequest;
                        }
                        flag = true;
                        break;
                    }
                }
                else
                {
                    // When zero exists, the candidate in hand is taken if its trimmed seniority
                    // equals zero's; otherwise the scan continues. In every branch, flag
                    // ends the search even when the candidate's ClientMessage is empty and so
                    // replaces nothing.
                    if (!proposal.Seniority.Trim().Equals(zero.Seniority.Trim()))
                    {
                        continue;
                    }
                    if (!string.IsNullOrEmpty(proposal.ClientMessage))
                    {
                        num = proposal.KeywordID;
                        str = proposal.ClientMessage;
                        str1 = proposal.ConnectionRequest;
                    }
                    flag = true;
                    break;
                }
            }
            if (!flag)
            {
                // With no seniority match, KeywordRepository's option names are joined with a
                // looked-up separator and trimmed. The first candidate whose JobType equals that
                // whole joined string wins. Failing that, the first candidate with the prospect's
                // own JobType is used.
                string finalJobTypeProposalID = string.Join(StringTable.Lookup(-61945477),
                    (from y in KeywordRepository.GetOptionNames()
                        select y).ToArray())
                    .Trim();
                ClientMessageInfo proposal = (
                    from y in proposals
                    where finalJobTypeProposalID.Equals(y.JobType)
                    select y
                    ).FirstOrDefault<ClientMessageInfo>();
                if (proposal != null)
                {
                    if (!string.IsNullOrEmpty(proposal.ClientMessage))
                    {
                        num = proposal.KeywordID;
                        str = proposal.ClientMessage;
                        str1 = proposal.ConnectionRequest;
                    }
                    flag = true;
                }
                else
                {
                    proposal = proposals.Where(a => a.JobType == finalProposal.JobType)
                        .FirstOrDefault();
                    if (proposal != null)
                    {
                        if (!string.IsNullOrEmpty(proposal.ClientMessage))
                        {
                            num = proposal.KeywordID;
                            str = proposal.ClientMessage;
                            str1 = proposal.ConnectionRequest;
                        }
                        flag = true;
                    }
                }
            }
        }
        if (!string.IsNullOrEmpty(str))
        {
            string str7 =
                AppController.ExtractDigits(finalProposal.ProfileURL.Replace(StringTable.Lookup(-61936391), string.Empty)
                    .Replace(StringTable.Lookup(-61947788), string.Empty));
            // The message goes out with the chosen text and keyword ID, which is still 0 when the
            // account default stands, and with the ClientMessaging follow-up kind. The profile
            // button is passed along.
            SendMessageToProfile(str, finalProposal.ClientName, finalProposal.ProfileID, finalProposal.ProfileURL,
                finalProposal.JobType, num, Convert.ToInt32(AppController.FollowupKind.ClientMessaging), webElement5);
            if (!str2.Equals(StringTable.Lookup(-61956007)))
            {
                if (str2.Equals(StringTable.Lookup(-61956076)))
                {
                    // The connection step runs only for a profile that GetOrCreateProfile returns
                    // and that is not connected. With a non-empty request text it opens a
                    // looked-up prefix plus ClientProfileID, passes the note to InvitationWorker
                    // and returns without touching the dialog.
                    gd = GetOrCreateProfile(finalProposal.ClientProfileID);
                    if (gd != null && !gd.IsConnected)
                    {
                        if (!string.IsNullOrEmpty(str1))
                        {
                            BrowserAutomation.NavigateTo(
                                StringTable.Lookup(-61947714) + finalProposal.ClientProfileID,
                                20, true);
                            InvitationWorker.SendInvitation(gd, finalProposal,
                                new InvitationRecord()
                                {
                                    InvitationNote = str1
                                }, true);
                            return;
                        }
                        // Without a request text, the profile button is clicked. If more than one
                        // dialog then appears, popups are dismissed and the button is clicked
                        // again.
                        BrowserAutomation.DismissPopups();
                        BrowserAutomation.ClickElement(webElement5);
                        ActivityLog.AddStatus(StringTable.Lookup(-61950341));
                        webElement3 = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61938744), null);
                        webElements = BrowserAutomation.FindElementsByClass(StringTable.Lookup(-61939292), webElement3);
                        if (webElements.Count > 1)
                        {
                            BrowserAutomation.DismissPopups();
                            BrowserAutomation.ClickElement(webElement5);
                            AppController.WaitWhileRunning(3);
                        }
                        // A dialog must be present: with none, webElements[0] throws and the
                        // exception reaches the per-prospect catch in ProcessProposals. The label
                        // is looked for under two classes, the second only when the first finds
                        // nothing.
                        webElements = BrowserAutomation.FindElementsByClass(StringTable.Lookup(-61939292), webElement3);
                        webElement2 = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61950438), webElements[0]);
                        webElement1 = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61939492), webElements[0]);
                        if (webElement1 == null)
                        {
                            webElement1 = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61950418), webElements[0]);
                        }
                        if (webElement1 != null)
                        {
                            // A label whose class holds either marker means the profile is
                            // recorded as connected without any click. Otherwise the action
                            // element is clicked and then recorded. When there is no action
                            // element, nothing is recorded here.
                            if (webElement1.GetAttribute(StringTable.Lookup(-61938691))
                                .Contains(StringTable.Lookup(-61949967)) || webElement1.GetAttribute(StringTable.Lookup(-61938691))
                                .Contains(StringTable.Lookup(-61934304)))
                            {
                                MarkConnected(finalProposal.ClientProfileID);
                                return;
                            }
                        }
                        if (webElement2 != null)
                        {
                            BrowserAutomation.ClickElement(webElement2);
                            AppController.WaitWhileRunning(5);
                            MarkConnected(finalProposal.ClientProfileID);
                        }
                    }
                }
            }
        }
        else
        {
            // Reached only when both the chosen and the account-level message texts are empty. The
            // URL is logged, followed by a short pause.
            ActivityLog.WriteHeader(StringTable.Lookup(-61949974) + finalProposal.ProfileURL);
            AppController.WaitWhileRunning(2);
        }
    }

    /// <summary>
    /// Applies the same profile checks and template scan as ProcessProspect, but only the
    /// ConnectionRequest text is taken. A matching candidate replaces the text even when its
    /// request is empty. Returns at once when the profile is missing or already connected.
    /// </summary>
    private static void SendConnectionRequest(ProposalRecord proposal,
        ProposalsProcessing replyForGettingFromDataBase, List<ClientMessageInfo> abbProposalDataList)
    {
        Profile3 gd;
        string str4;
        gd = GetOrCreateProfile(proposal.ClientProfileID);
        if (gd == null || gd.IsConnected)
        {
            return;
        }
        str4 = replyForGettingFromDataBase.ConnectionRequest;

        ActivityLog.AddStatus(StringTable.Lookup(-61950076) + gd.Name);
        BrowserAutomation.NavigateTo(proposal.ProfileURL, 10, true);
        IWebElement profileInfo = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61938744), null);
        if (profileInfo == null)
        {
            return;
        }
        // The first marker records both the -1 message mark and the connection. The second marker
        // is not checked here.
        if (profileInfo.GetAttribute(StringTable.Lookup(-61938691))
            .Contains(StringTable.Lookup(-61938707)))
        {
            MarkMessageSent(proposal.ProfileID, -1);
            MarkConnected(proposal.ClientProfileID);
            return;
        }
        IWebElement contact = null;
        foreach (IWebElement proposalElement in BrowserAutomation.FindElementsByTag(StringTable.Lookup(-61940747),
            profileInfo))
        {
            if (!proposalElement.GetAttribute(StringTable.Lookup(-61938691))
                .Contains(StringTable.Lookup(-61938886)))
            {
                continue;
            }
            contact = proposalElement;
            break;
        }
        if (contact == null)
        {
            return;
        }
        BrowserAutomation.DismissPopups();
        List<ClientMessageInfo> proposals =
            ProcessOtherProposal(replyForGettingFromDataBase, abbProposalDataList, new FoundProposal
            {
                JobType = proposal.JobType
            });
        if (proposals.Count > 0)
        {
            bool flag = false;
            foreach (ClientMessageInfo proposalsX in proposals)
            {
                if (flag)
                {
                    break;
                }
                if (string.IsNullOrEmpty(proposalsX.Seniority))
                {
                    continue;
                }

                List<string> SenirityListOfProfile = proposalsX.Seniority
                    .Split(new Char[] {','})
                    .SelectMany(
                        value => value.Trim().Split(' '))
                    .ToList();
                if (SenirityListOfProfile.Count >= 6)
                {
                    continue;
                }
                if (flag)
                {
                    break;
                }

                List<string> fnishProposalSeniority = proposal.Seniority
                    .Split(new Char[] { ',' })
                    .SelectMany(
                        x => x.Trim().Split(' '))
                    .ToList();
                // This exact-match lookup compares seniority without trimming. So " Senior" and
                // "Senior" differ here, while ProcessProspect treats them as equal.
                ClientMessageInfo zero = proposals.FirstOrDefault(
                    x => x.Seniority == proposal.Seniority);
                if (zero == null)
                {
                    foreach (String string1 in fnishProposalSeniority)
                    {
                        if (flag)
                        {
                            break;
                        }
                        if (!SenirityListOfProfile.Contains(string1.Trim()))
                        {
                            continue;
                        }
                        str4 = proposalsX.ConnectionRequest;
                        flag = true;
                        break;
                    }
                }
                else
                {
                    if (!proposalsX.Seniority.Equals(zero.Seniority))
                    {
                        continue;
                    }
                    str4 = proposalsX.ConnectionRequest;
                    flag = true;
                    break;
                }
            }
            // This is the same job-type fallback as in ProcessProspect: first the joined option
            // names, then the prospect's own JobType.
            if (!flag)
            {
                string finalJobTypeProposalID = string
                    .Join(StringTable.Lookup(-61945477),
                        (from x in KeywordRepository.GetOptionNames()
                            select x).ToArray())
                    .Trim();
                ClientMessageInfo proposalsX = (
                    from x in proposals
                    where finalJobTypeProposalID.Equals(x.JobType)
                    select x
                    ).FirstOrDefault<ClientMessageInfo>();
                if (proposalsX != null)
                {
                    str4 = proposalsX.ConnectionRequest;
                    flag = true;
                }
                else if ((proposalsX = proposals.Where(a => a.JobType == proposal.JobType).FirstOrDefault()) != null)
                {
                    str4 = proposalsX.ConnectionRequest;
                    flag = true;
                }
            }
        }
        // A non-empty note goes through InvitationWorker after opening the looked-up prefix plus
        // ClientProfileID.
        if (!string.IsNullOrEmpty(str4))
        {
            BrowserAutomation.NavigateTo(
                StringTable.Lookup(-61947714) + proposal.ClientProfileID,
                20, true);
            InvitationWorker.SendInvitation(gd, proposal, new InvitationRecord()
            {
                InvitationNote = str4
            }, true);
            return;
        }
        // With no note, the connection dialog is opened through the profile button instead. An
        // empty dialog list makes webElements[0] throw, and this method has no catch of its own.
        BrowserAutomation.ClickElement(contact);
        AppController.WaitWhileRunning(5);
        IWebElement element = BrowserAutomation.FindElementByTag(StringTable.Lookup(-61938744), null);
        List<IWebElement> webElements = BrowserAutomation.FindElementsByClass(StringTable.Lookup(-61939292), element);
        if (webElements.Count > 1)
        {
            BrowserAutomation.DismissPopups();
            BrowserAutomation.ClickElement(contact);
            AppController.WaitWhileRunning(5);
        }
        webElements = BrowserAutomation.FindElementsByClass(StringTable.Lookup(-61939292), element);
        IWebElement sendButton = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61950438), webElements[0]);
        IWebElement label = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61939492), webElements[0]);
        if (label == null)
        {
            label = BrowserAutomation.FindElementByClass(StringTable.Lookup(-61950418), webElements[0]);
        }
        if (label != null)
        {
            if (label.GetAttribute(StringTable.Lookup(-61938691))
                .Contains(StringTable.Lookup(-61949967)) || label.GetAttribute(StringTable.Lookup(-61938691))
                .Contains(StringTable.Lookup(-61934304)))
            {
                MarkConnected(proposal.ClientProfileID);
                return;
            }
        }
        // Unlike ProcessProspect, every path past the dialog here records the profile as
        // connected, even when the action element is missing.
        if (sendButton != null)
        {
            BrowserAutomation.ClickElement(sendButton);
            AppController.WaitWhileRunning(5);
            MarkConnected(proposal.ClientProfileID);
        }
        else
        {
            MarkConnected(proposal.ClientProfileID);
        }
    }

    /// <summary>
    /// Runs only when SheetsWriter.ContactCredential is set. The sheet name is ProfileSheetName
    /// with a looked-up placeholder replaced by the first account's user name. With no accounts,
    /// that indexing throws and the catch hands the exception to ErrorLogger. Submitted records
    /// without a ClientProfileID are dropped, and each remaining one is appended using
    /// PageStartIndex and PageSize.
    /// </summary>
    public static void FetchContactDetails()
    {
        try
        {
            List<ProposalRecord> proposals;
            bool flag = false;
            if (SheetsWriter.ContactCredential != null)
            {
                proposals = GetUnnotifiedSubmittedProposals(0);
                proposals = proposals
                    .Where(item => !string.IsNullOrEmpty(item.ClientProfileID))
                    .ToList();
                SheetsWriter.CurrentSheetInfo = SheetsWriter.ReadSheetInfo(
                    SheetsWriter.ProfileSheetName.Replace(StringTable.Lookup(-61946479), AccountData.GetAllAccounts()[0].UserName));
                foreach (ProposalRecord proposal in proposals)
                {
                    Profile3 gd = GetOrCreateProfile(proposal.ClientProfileID);
                    SheetsWriter.AppendProposalRows(gd, proposal, flag, PageStartIndex, PageSize);
                }
                // A non-empty variable turns on a second pass over pending-upload records through
                // AppendProposalRowsAlt, pausing between rows. This pass does not filter out empty
                // ClientProfileIDs, and flag stays false in both passes.
                if (!string.IsNullOrEmpty(VariableStore.GetVariableByName(StringTable.Lookup(-61950020)).Value))
                {
                    proposals = GetPendingUploadProposals(0);
                    foreach (ProposalRecord proposal1 in proposals)
                    {
                        Profile3 gd1 = GetOrCreateProfile(proposal1.ClientProfileID);
                        SheetsWriter.AppendProposalRowsAlt(gd1, proposal1, flag, PageStartIndex, PageSize);
                        AppController.WaitWhileRunning(1);
                    }
                }
            }
        }
        catch (Exception exception3)
        {
            Exception exception2 = exception3;
            new ErrorLogger(exception2, string.Empty);
        }
    }
}
