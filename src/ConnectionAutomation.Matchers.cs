/*
 * Holders for the template predicates of the proposal pass: each keeps the value the pass
 * captured and tests one ClientMessageInfo against it.
 */
internal sealed partial class ConnectionAutomation
{
    private sealed class ProposalHolder
    {
        /// <summary>
        /// The listing whose JobType MatchesKeywords compares with each template's Keywords.
        /// </summary>
        public FoundProposal Proposal;

        /// <summary>
        /// The rule of ProcessProposal: both texts are compared lower-cased, trimmed and without
        /// spaces. An ExactMatch template must equal the whole job type, any other only the part
        /// before the first '-'. Example: "Web - PHP" matches keywords "web" unless ExactMatch is
        /// set.
        /// </summary>
        public bool MatchesKeywords(ClientMessageInfo template)
        {
            string jobType = Proposal.JobType;
            if (!template.ExactMatch && jobType.Contains("-"))
            {
                jobType = jobType.Substring(0, jobType.IndexOf('-'));
            }
            return jobType.ToLower().Trim().Replace(" ", string.Empty).Equals(template.Keywords.ToLower().Trim().Replace(" ", string.Empty));
        }
    }

    private sealed class KeywordMatcher
    {
        /// <summary>
        /// Every option name joined with the list separator.
        /// </summary>
        public string Seniority;

        /// <summary>
        /// True for a template whose seniority list is exactly the full list of options.
        /// </summary>
        public bool MatchesSeniority(ClientMessageInfo template)
        {
            return Seniority.Equals(template.Seniority);
        }
    }

    private sealed class SeniorityMatcher
    {
        /// <summary>
        /// The listing's seniority answer, split on commas and spaces and joined with the list
        /// separator.
        /// </summary>
        public string Seniority;

        /// <summary>
        /// True for a template whose seniority, trimmed, equals the normalized answer. Templates
        /// without a seniority never match.
        /// </summary>
        public bool MatchesTrimmedSeniority(ClientMessageInfo template)
        {
            return !string.IsNullOrEmpty(template.Seniority) && template.Seniority.Trim().Equals(Seniority);
        }
    }
}
