/*
 * Decides whether a proposal keyword matches a lead's terms or a language name, and posts
 * cleaned-up message text as form data to a messaging endpoint. Keywords may carry a brace part
 * such as "Web{PHP}", and both matchers test the text before the first brace and the text after it
 * as separate candidates. The two senders share one pipeline: read a text file, strip punctuation
 * runs, normalize the text, assemble a form body from StringTable fragments, and post it. The
 * request's referer is the current URL of the Firefox browser if one exists, otherwise the Chrome
 * browser. Both senders then wait five seconds.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

internal sealed partial class ConnectionAutomation
{
    /// <summary>
    /// Tries three passes in order: exact match against comma-split terms, then exact match of each
    /// brace half, then, for keywords without a brace, substring containment in either direction.
    /// Example: proposal "C#" with lead entry "Java, C#" splits into "Java" and " C#" and fails the
    /// exact pass. It has no brace, so it reaches the containment pass, where "Java, C#" contains
    /// "C#" and the method returns true.
    /// </summary>
    private static bool MatchesAnyTerm(String proposalKeyword, List<string> leadKeyword)
    {
        foreach (var keywordString in leadKeyword)
        {
            if (string.IsNullOrEmpty(keywordString))
                continue;
            // Split items are not trimmed, so a space after a comma stays on the term and blocks
            // an exact match.
            var keywordsList = keywordString.Split(',').SelectMany(keyword => keyword.Split(',')).ToList();

            if (keywordsList.Contains(proposalKeyword))
                return true;
        }

        // Braced keywords never reach the containment pass; they match only when a half equals a
        // whole lead entry.
        if (proposalKeyword.Contains("{"))
        {
            string proposalKeywordWithoutBraces = proposalKeyword.Substring(0, proposalKeyword.IndexOf("{")).Trim();
            if (leadKeyword.Equals(proposalKeywordWithoutBraces))
                return true;
            else
            {
                foreach (var keywordString in leadKeyword)
                {
                    if (string.IsNullOrEmpty(keywordString))
                        continue;
                    if (keywordString.Equals(proposalKeywordWithoutBraces))
                        return true;
                    else if (proposalKeywordWithoutBraces.Equals(keywordString))
                        return true;
                }
            }

            // The text after the brace drops any closing brace, so "Web{PHP}" is compared as
            // "PHP".
            proposalKeywordWithoutBraces = proposalKeyword.Substring(proposalKeyword.IndexOf("{") + 1).Replace("}", string.Empty).Trim();
            if (leadKeyword.Equals(proposalKeywordWithoutBraces))
                return true;
            else
            {
                foreach (var keywordString in leadKeyword)
                {
                    if (string.IsNullOrEmpty(keywordString))
                        continue;
                    if (proposalKeywordWithoutBraces.Equals(keywordString))
                        return true;
                    else if (keywordString.Equals(proposalKeywordWithoutBraces))
                        return true;
                }
            }
        }
        else
        {
            if (leadKeyword.Contains(proposalKeyword))
                return true;
            else
            {
                foreach (var keywordString in leadKeyword)
                {
                    // The skip matters here because every string contains the empty string, so an
                    // empty entry would otherwise match any keyword.
                    if (string.IsNullOrEmpty(keywordString))
                        continue;

                    if (proposalKeyword.Contains(keywordString))
                        return true;
                    else if (keywordString.Contains(proposalKeyword))
                        return true;
                }
            }
            return false;
        }

        return false;
    }

    /// <summary>
    /// Rebuilds the name list on every call from the English names of all neutral cultures, which
    /// are bare language names such as "English", removes duplicates, sorts them, drops three names
    /// and appends six table entries. Matching is trimmed, case-sensitive equality only, with no
    /// containment.
    /// </summary>
    private static bool IsKnownCulture(string proposalKeyword)
    {
        CultureInfo[] cultures = CultureInfo.GetCultures(CultureTypes.NeutralCultures);
        List<string> cultureNames = cultures.Select(culture => culture.EnglishName).Distinct().OrderBy(name => name).ToList();

        // Remove drops at most one occurrence, which is enough after Distinct; a name that is
        // absent is ignored.
        cultureNames.Remove("Indonesian");
        cultureNames.Remove("Croatian");
        cultureNames.Remove("Catalan");

        cultureNames.Add(StringTable.Lookup(-61948201));
        cultureNames.Add(StringTable.Lookup(-61948212));
        cultureNames.Add(StringTable.Lookup(-61948185));
        cultureNames.Add(StringTable.Lookup(-61948182));
        cultureNames.Add(StringTable.Lookup(-61948260));
        cultureNames.Add(StringTable.Lookup(-61951694));

        if (proposalKeyword.Contains("{"))
        {
            string proposalKeywordWithoutBraces = proposalKeyword.Substring(0, proposalKeyword.IndexOf("{"));
            foreach (string cultureName in cultureNames)
            {
                // Guards against empty table entries, which would otherwise be compared like real
                // names.
                if (string.IsNullOrEmpty(cultureName))
                    continue;
                if (proposalKeywordWithoutBraces.Trim().Equals(cultureName.Trim()))
                    return true;
                if (cultureName.Trim().Equals(proposalKeywordWithoutBraces.Trim()))
                    return true;
            }

            proposalKeywordWithoutBraces = proposalKeyword.Substring(proposalKeyword.IndexOf("{") + 1).Replace("}", string.Empty);
            foreach (string cultureName in cultureNames)
            {
                if (string.IsNullOrEmpty(cultureName))
                    continue;
                if (proposalKeywordWithoutBraces.Trim().Equals(cultureName.Trim()))
                    return true;
                if (cultureName.Trim().Equals(proposalKeywordWithoutBraces.Trim()))
                    return true;
            }
        }
        else
        {
            foreach (string cultureName in cultureNames)
            {
                if (string.IsNullOrEmpty(cultureName))
                    continue;
                if (proposalKeyword.Trim().Equals(cultureName.Trim()))
                    return true;
                if (cultureName.Trim().Equals(proposalKeyword.Trim()))
                    return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Loads project info for a fixed proposal ID, fills template tokens with the client's name,
    /// cleans and normalizes the text, then posts it. The response is stored but not read.
    /// </summary>
    private static void SendProposalMessage()
    {
        FoundProposal foundProposal = new FoundProposal
        {
            ID = "14704140"
        };

        Profile3 accountDetails = GetOrCreateProfile(StringTable.Lookup(-61948228));
        JalnotecHttpHelper httpHelper = new JalnotecHttpHelper();
        string baseUrl = GetSourceAccountID();
        string sampleMessage = File.ReadAllText(Path.Combine(Application.StartupPath, "sample.txt"));

        ClientMessagingRoot projectInfo = getClientReceiverDetails(httpHelper, foundProposal.ID, baseUrl);

        string postURL = "https://messaging.service.example/api/sendmessage";

        // Falls back to the account's own name when the project has no client first name.
        if (string.IsNullOrEmpty(projectInfo.ProfileFirstName))
            sampleMessage = AppController.ReplaceTemplateTokens(accountDetails.Name, sampleMessage);
        else
            sampleMessage = AppController.ReplaceTemplateTokens(projectInfo.ProfileFirstName + " " + projectInfo.ProfileLastName, sampleMessage);

        // Each replacement deletes the punctuation together with its space, and order matters.
        // Example: "Dear , thanks" loses " ," and becomes "Dear thanks".
        sampleMessage = sampleMessage.Replace(",,", string.Empty).Replace(".,", string.Empty);
        sampleMessage = sampleMessage.Replace(", ,", string.Empty).Replace(" ,", string.Empty);
        sampleMessage = sampleMessage.Replace(", .", string.Empty).Replace(" .", string.Empty);
        sampleMessage = sampleMessage.Replace(". .", string.Empty).Replace(" .", string.Empty);
        sampleMessage = sampleMessage.Replace("..", string.Empty);
        sampleMessage = sampleMessage.Replace(").", ").");
        sampleMessage = sampleMessage.Replace(").", ").");
        // Turns the curly apostrophe into a plain one before normalization.
        sampleMessage = sampleMessage.Replace('’', '\'');

        sampleMessage = AppController.NormalizeText(sampleMessage);

        string messengerSegment = StringTable.Lookup(-61948374);

        // The message goes into the body URL-encoded, a fresh GUID is used as client_id on each send,
        // and the bid code "ID_ProjectNumber" appears twice.
        string reqString = StringTable.Lookup(-61947965) + Uri.EscapeDataString(sampleMessage) + "&client_id=" + Guid.NewGuid().ToString() + "&bid_code=" + foundProposal.ID + "_" + projectInfo.ProjectNumber + StringTable.Lookup(-61948688) + baseUrl + StringTable.Lookup(-61948761) + messengerSegment + StringTable.Lookup(-61948848) + projectInfo.MessagingID + StringTable.Lookup(-61948919) + foundProposal.ID + "_" + projectInfo.ProjectNumber + StringTable.Lookup(-61948564) + foundProposal.ID + StringTable.Lookup(-61948630);

        // If neither browser field is set, reading Url throws a NullReferenceException before
        // anything is posted.
        string result = httpHelper.postFormData(new Uri(postURL), SearchQueryBuilder.BuildRequestHeaders(StringTable.Lookup(-61938299), BrowserAutomation.FirefoxBrowser != null ? BrowserAutomation.FirefoxBrowser.Url.ToString() : BrowserAutomation.ChromeBrowser.Url.ToString(), string.Empty, AppController.TimeZoneSuffix), BrowserAutomation.FirefoxBrowser != null ? BrowserAutomation.FirefoxBrowser.Url.ToString() : BrowserAutomation.ChromeBrowser.Url.ToString(), StringTable.Lookup(-61932490), StringTable.Lookup(-61937970), StringTable.Lookup(-61932484), reqString, StringTable.Lookup(-61947813));

        // Waits five seconds after the post before returning.
        AppController.WaitWhileRunning(5d);
    }

    /// <summary>
    /// Uses a session from CreateHttpSession and a bid code from the string table instead of
    /// project lookup. No name tokens are replaced, and the request body and the response are each
    /// shown in a dialog.
    /// </summary>
    public static void SendTemplateMessage()
    {
        MessageBox.Show("ProfinderLaunchSingleMessage");

        JalnotecHttpHelper httpHelper = BrowserAutomation.CreateHttpSession(true);

        // ReadAllText throws if the file is missing from the Profinder folder under the startup
        // path, so nothing is sent.
        string sampleMessage = File.ReadAllText(Application.StartupPath + @"\Profinder\sampleMessage.txt");

        string postURL = "https://messaging.service.example/api/sendmessage";

        sampleMessage = sampleMessage.Replace(",,", string.Empty).Replace(".,", string.Empty);
        sampleMessage = sampleMessage.Replace(", ,", string.Empty).Replace(" ,", string.Empty);
        sampleMessage = sampleMessage.Replace(", .", string.Empty).Replace(" .", string.Empty);
        sampleMessage = sampleMessage.Replace(". .", string.Empty).Replace(" .", string.Empty);
        sampleMessage = sampleMessage.Replace("..", string.Empty);
        sampleMessage = sampleMessage.Replace(").", ").");
        sampleMessage = sampleMessage.Replace(").", ").");
        sampleMessage = sampleMessage.Replace('’', '\'');

        sampleMessage = AppController.NormalizeText(sampleMessage);

        string bidCode = StringTable.Lookup(-61949396);

        // The same bid code is inserted three times around the message text.
        string reqString = StringTable.Lookup(-61948966) + bidCode + StringTable.Lookup(-61949058) + Uri.EscapeDataString(sampleMessage) + StringTable.Lookup(-61949150) + bidCode + StringTable.Lookup(-61949869) + bidCode + StringTable.Lookup(-61949509);

        MessageBox.Show(reqString);

        string result = httpHelper.postFormData(new Uri(postURL), SearchQueryBuilder.BuildRequestHeaders(StringTable.Lookup(-61938299), BrowserAutomation.FirefoxBrowser != null ? BrowserAutomation.FirefoxBrowser.Url.ToString() : BrowserAutomation.ChromeBrowser.Url.ToString(), string.Empty, AppController.TimeZoneSuffix), BrowserAutomation.FirefoxBrowser != null ? BrowserAutomation.FirefoxBrowser.Url.ToString() : BrowserAutomation.ChromeBrowser.Url.ToString(), StringTable.Lookup(-61932490), StringTable.Lookup(-61937970), StringTable.Lookup(-61932484), reqString, StringTable.Lookup(-61947813));

        MessageBox.Show(result);

        // Wraps the response in an Exception so that ErrorLogger records it, whether the post
        // succeeded or not.
        new ErrorLogger(new Exception(StringTable.Lookup(-61949631) + result), string.Empty);

        AppController.WaitWhileRunning(5d);
    }
}
