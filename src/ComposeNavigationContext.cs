/*
 * Compose target: a list of recipient URNs, a paidInMail flag and an existing conversation URN.
 */
using System.Collections.Generic;

public class ComposeNavigationContext
{
    public List<string> recipientUrns { get; set; }

    public bool paidInMail { get; set; }

    public string existingConversationUrn { get; set; }
}
