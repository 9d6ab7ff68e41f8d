/*
 * Result payload of a recipients query: metadata, an entity URN, a Paging block and a list of
 * element strings, each bound by member name from the JSON.
 */
using System.Collections.Generic;

public class MessagingRecipientsResultData
{
    private MessagingRecipientsResultMetadata metadata_value;

    private string entityUrn_value;

    /// <summary>
    /// Uses the separate Paging type, not MessageConversationPaging.
    /// </summary>
    private Paging paging_value;

    private List<string> elements_value;

    public MessagingRecipientsResultMetadata metadata
    {
        get
        {
            return metadata_value;
        }
        set
        {
            metadata_value = value;
        }
    }

    public string entityUrn
    {
        get
        {
            return entityUrn_value;
        }
        set
        {
            entityUrn_value = value;
        }
    }

    public Paging paging
    {
        get
        {
            return paging_value;
        }
        set
        {
            paging_value = value;
        }
    }

    /// <summary>
    /// Maps the JSON member named *elements, whose leading star rules it out as a C# name; entries
    /// arrive as strings.
    /// </summary>
    [global::Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "*elements")]
    public List<string> elements
    {
        get
        {
            return elements_value;
        }
        set
        {
            elements_value = value;
        }
    }
}
