/// <summary>
/// Holds the metadata object of a conversation result: the deletedUrns list, a new sync token
/// string, a cache flag and the "$type" string. It is reached through
/// MessageConversationData.metadata.
/// </summary>
public class MessageConversationMetadata
{
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private System.Collections.Generic.List<object> _deletedUrns;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _newSyncToken;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private bool _shouldClearCache;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _type;

    public MessageConversationMetadata()
    {
    }

    /// <summary>
    /// Untyped elements, with JSON objects arriving as JObject. An absent key leaves null.
    /// </summary>
    public System.Collections.Generic.List<object> deletedUrns
    {
        get
        {
            { return this._deletedUrns; }
        }
        set
        {
            this._deletedUrns = value;
        }
    }

    public string newSyncToken
    {
        get
        {
            { return this._newSyncToken; }
        }
        set
        {
            this._newSyncToken = value;
        }
    }

    /// <summary>
    /// False both when the JSON says false and when the key is missing, and a JSON null makes
    /// deserialization throw.
    /// </summary>
    public bool shouldClearCache
    {
        get
        {
            { return this._shouldClearCache; }
        }
        set
        {
            this._shouldClearCache = value;
        }
    }

    [Newtonsoft.Json.JsonPropertyAttribute("$type")]
    public string Type
    {
        get
        {
            { return this._type; }
        }
        set
        {
            this._type = value;
        }
    }
}
