/*
 * Top level of a message-recipient response: one data object plus typed included entries.
 */
using System.Collections.Generic;

public class LIInMailRecipient
{
    public LIInMailRecipientData data { get; set; }
    public List<LIInMailRecipientIncluded> included { get; set; }
}
