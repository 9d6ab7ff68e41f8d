/*
 * Top-level shape of a conversation reply: one MessageConversationData under data and a list of
 * MessageConversationIncluded under included, filled by name.
 */
using System.Collections.Generic;

public class MessageConversationRoot
{
    private MessageConversationData data_value;

    /// <summary>
    /// Stays null if the reply has no included member, since nothing initializes it.
    /// </summary>
    private List<MessageConversationIncluded> included_value;

    public MessageConversationData data
    {
        get
        {
            return data_value;
        }
        set
        {
            data_value = value;
        }
    }

    public List<MessageConversationIncluded> included
    {
        get
        {
            return included_value;
        }
        set
        {
            included_value = value;
        }
    }
}
