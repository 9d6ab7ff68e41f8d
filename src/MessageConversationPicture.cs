/*
 * Describes a conversation picture from a JSON reply: a root URL, a list of
 * MessageConversationArtifact entries and a type tag, all stored as given.
 */
using System.Collections.Generic;

public class MessageConversationPicture
{
    private List<MessageConversationArtifact> artifacts_value;

    private string rootUrl_value;

    private string type_value;

    public List<MessageConversationArtifact> artifacts
    {
        get
        {
            return artifacts_value;
        }
        set
        {
            artifacts_value = value;
        }
    }

    public string rootUrl
    {
        get
        {
            return rootUrl_value;
        }
        set
        {
            rootUrl_value = value;
        }
    }

    /// <summary>
    /// Binds the JSON member literally named $type, which a C# identifier cannot spell, onto the
    /// Type property.
    /// </summary>
    [global::Newtonsoft.Json.JsonPropertyAttribute("$type")]
    public string Type
    {
        get
        {
            return type_value;
        }
        set
        {
            type_value = value;
        }
    }
}
