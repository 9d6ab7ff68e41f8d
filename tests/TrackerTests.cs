using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Xunit;

/// <summary>
/// What the workers record and look up again to skip profiles (sent messages, excluded profiles),
/// the follow-up templates they pick, and the template choice by job type of the proposal pass.
/// </summary>
public sealed class TrackerTests : IClassFixture<OwnDatabase>
{
    public TrackerTests(OwnDatabase database)
    {
    }

    /// <summary>
    /// The follow-up worker loads the messages sent with a template and skips a client whose row
    /// its context's MatchesSentMessage finds among them.
    /// </summary>
    [Fact]
    public void SentMessageIsFoundAgainForItsProfileAndTemplate()
    {
        int recordId = ActivityTracker.RecordSentMessage("client-a", 31, false);
        ActivityTracker.RecordSentMessage("client-b", 31, true);
        ActivityTracker.RecordSentMessage("client-a", 32, true);

        List<SentMessage> sent = ActivityTracker.GetSentMessages(31);

        Assert.Equal(2, sent.Count);
        Assert.True(recordId > 0);
        Assert.Equal(recordId, sent.Where(AlreadySent("client-a", 31)).Single().RecordID);
        Assert.Null(sent.Where(AlreadySent("client-c", 31)).FirstOrDefault());
    }

    [Fact]
    public void ExcludedProfileIsFoundAgain()
    {
        ProfileTracker.ExcludeProfile("profile-x");

        Assert.Equal("profile-x", ProfileTracker.FindExcludedProfile("profile-x").ProfileURL);
        Assert.Null(ProfileTracker.FindExcludedProfile("profile-y"));
    }

    /// <summary>
    /// The workers pass the stored list and the sheet's exclusion column back on every cycle.
    /// </summary>
    [Fact]
    public void ExcludingTheSameProfileAgainKeepsOneRow()
    {
        ProfileTracker.ExcludeProfile("profile-1");
        ProfileTracker.ExcludeProfile("profile-1");
        ProfileTracker.ExcludeProfile(ProfileTracker.GetExcludedProfiles());
        ProfileTracker.ExcludeProfile(new List<ExcludedProfile> { new ExcludedProfile { ProfileURL = "profile-2" }, new ExcludedProfile { ProfileURL = "profile-2" } });

        List<string> urls = ProfileTracker.GetExcludedProfiles().Select(p => p.ProfileURL).ToList();
        Assert.Single(urls, "profile-1");
        Assert.Single(urls, "profile-2");
    }

    [Fact]
    public void FollowupTemplatesAreListedForTheirAccountAndTypeOldestFirst()
    {
        SaveTemplate(50, AppController.ProposalKind.Proposals, "first");
        SaveTemplate(50, AppController.ProposalKind.InMails, "inmail");
        SaveTemplate(51, AppController.ProposalKind.Proposals, "other account");
        SaveTemplate(50, AppController.ProposalKind.Proposals, "second");

        List<AutoFollowUpTemplate> listed = TemplateRepository.ListByType(50, Convert.ToInt32(AppController.ProposalKind.Proposals));

        Assert.Equal(new[] { "first", "second" }, listed.Select(t => t.Message));
    }

    /// <summary>
    /// Only the job type's part before the first '-' counts, compared lower-cased and without
    /// spaces, for every template: ExactMatch is left to the later MatchesKeywords step. Every
    /// template that fits is kept, in order.
    /// </summary>
    [Fact]
    public void TemplatesAreChosenByTheJobTypePartBeforeTheDash()
    {
        var web = new ClientMessageInfo { Keywords = "Web Design" };
        var exact = new ClientMessageInfo { Keywords = "webdesign", ExactMatch = true };
        var whole = new ClientMessageInfo { Keywords = "Web Design - PHP" };
        var other = new ClientMessageInfo { Keywords = "Writing" };

        List<ClientMessageInfo> chosen = ChooseTemplates("WEB DESIGN - PHP", web, exact, whole, other);

        Assert.Equal(new[] { web, exact }, chosen);
    }

    /// <summary>
    /// A job type without '-' is compared whole; when no template fits, the list is empty and the
    /// callers fall back to the account's own texts.
    /// </summary>
    [Fact]
    public void JobTypeWithoutDashIsComparedWholeAndNoFitGivesNoTemplates()
    {
        var data = new ClientMessageInfo { Keywords = "Data" };
        var dataEntry = new ClientMessageInfo { Keywords = "data entry" };

        Assert.Equal(new[] { dataEntry }, ChooseTemplates("DataEntry", data, dataEntry));
        Assert.Empty(ChooseTemplates("Translation", data, dataEntry));
    }

    /// <summary>
    /// The location filter the proposal pass and the workers share: a bare language name is no
    /// location and is refused even when listed, except the names the filter takes out of its list.
    /// </summary>
    [Fact]
    public void LanguageNameIsRefusedAsALocationUnlessTakenOutOfTheList()
    {
        var allowed = new List<string> { "English", "Catalan" };

        Assert.False(ConnectionAutomation.IsKeywordsMatching(allowed, "English"));
        Assert.True(ConnectionAutomation.IsKeywordsMatching(allowed, "Catalan"));
    }

    /// <summary>
    /// The predicate the follow-up worker filters the sent list with, on a context built the way
    /// the worker builds it for a row.
    /// </summary>
    private static Func<SentMessage, bool> AlreadySent(string clientProfileId, int templateId)
    {
        System.Type contextType = typeof(AutoFollowupWorker).GetNestedType("FollowupContext", BindingFlags.NonPublic);
        System.Type holderType = typeof(AutoFollowupWorker).GetNestedType("TemplateHolder", BindingFlags.NonPublic);
        object holder = Activator.CreateInstance(holderType, true);
        holderType.GetField("Template").SetValue(holder, new AutoFollowUpTemplate { PersonalMessageTemplateID = templateId });
        object context = Activator.CreateInstance(contextType, true);
        contextType.GetField("Template").SetValue(context, holder);
        contextType.GetField("Profile").SetValue(context, new ProposalRecord { ClientProfileID = clientProfileId });
        return (Func<SentMessage, bool>)Delegate.CreateDelegate(typeof(Func<SentMessage, bool>), context, "MatchesSentMessage");
    }

    private static List<ClientMessageInfo> ChooseTemplates(string jobType, params ClientMessageInfo[] templates)
    {
        MethodInfo choose = typeof(ConnectionAutomation).GetMethod("ProcessOtherProposal", BindingFlags.NonPublic | BindingFlags.Static);
        return (List<ClientMessageInfo>)choose.Invoke(null, new object[] { new ProposalsProcessing(), templates.ToList(), new FoundProposal { JobType = jobType } });
    }

    private static void SaveTemplate(int accountId, AppController.ProposalKind kind, string message)
    {
        TemplateRepository.SaveTemplate(new AutoFollowUpTemplate { AccountID = accountId, Type = Convert.ToInt32(kind), TemplateName = "1", Message = message, Seniority = string.Empty });
    }
}
