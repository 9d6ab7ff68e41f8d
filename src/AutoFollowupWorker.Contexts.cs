/*
 * The predicates that RunFollowups, RefreshProjectDurations and CollectProjectDurations hand to
 * Where: the included-entry filter of the project feed and the Matches methods of the holders.
 * Project records are matched on ProjectURL, the key ProfileDatabase updates durations by.
 */
internal sealed partial class AutoFollowupWorker
{
	/// <summary>
	/// Keeps the feed entries that carry a trackingUrn, the only ones a project key can be built
	/// from. CollectProjectDurations applies it to the first page and to every later page.
	/// </summary>
	private static bool IncludedFilterTwo(LIProjectConversationIncluded included)
	{
		return included.trackingUrn != null;
	}

	private sealed partial class FollowupContext
	{
		/// <summary>
		/// True for a message already sent to this row's client with this template, the pair that
		/// ActivityTracker.RecordSentMessage records.
		/// </summary>
		public bool MatchesSentMessage(SentMessage sentMessage)
		{
			return sentMessage.ProfileID == Profile.ClientProfileID && sentMessage.TemplateID == Template.Template.PersonalMessageTemplateID;
		}
	}

	private sealed partial class UrnHolder
	{
		public bool MatchesRecord(ProfileRecord2 record)
		{
			return record.ProjectURL == Urn;
		}
	}

	private sealed partial class CandidateHolder
	{
		public bool MatchesRecord(ProfileRecord2 record)
		{
			return record.ProjectURL == Candidate.ProjectURL;
		}
	}

	private sealed partial class ProjectHolder
	{
		public bool MatchesRecord(ProfileRecord2 record)
		{
			return record.ProjectURL == ProjectKey;
		}
	}
}
