/// <summary>
/// Top-level conversation result: metadata and paging objects, an entityUrn string, a list of
/// element strings and the "$type" string bound to Type. Deserializing it walks into
/// MessageConversationMetadata for metadata and MessageConversationPaging for paging, and missing
/// keys leave nulls.
/// </summary>
public class MessageConversationData
{
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private MessageConversationMetadata _metadata;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _entityUrn;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private MessageConversationPaging _paging;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private System.Collections.Generic.List<string> _elements;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _type;

    public MessageConversationData()
    {
    }

    public MessageConversationMetadata metadata
    {
        get
        {
            { return this._metadata; }
        }
        set
        {
            this._metadata = value;
        }
    }

    public string entityUrn
    {
        get
        {
            { return this._entityUrn; }
        }
        set
        {
            this._entityUrn = value;
        }
    }

    public MessageConversationPaging paging
    {
        get
        {
            { return this._paging; }
        }
        set
        {
            this._paging = value;
        }
    }

    /// <summary>
    /// Elements must be JSON strings, so an object in this array makes deserialization throw. An
    /// absent key gives null, not an empty list.
    /// </summary>
    public System.Collections.Generic.List<string> elements
    {
        get
        {
            { return this._elements; }
        }
        set
        {
            this._elements = value;
        }
    }

    /// <summary>
    /// A C# name cannot contain a dollar sign, so the attribute binds the "$type" key to this
    /// property.
    /// </summary>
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
