/// <summary>
/// Holds the content of one message event: the plain body string, an attributed body object, two
/// format strings and the "$type" string. It hangs off MessageConversationIncluded.eventContent and
/// in turn leads to MessageConversationAttributedBody.
/// </summary>
public class MessageConversationEventContent
{
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _smpContent;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _messageBodyRenderFormat;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _body;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private MessageConversationAttributedBody _attributedBody;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _type;

    public MessageConversationEventContent()
    {
    }

    /// <summary>
    /// Kept as an opaque string; no parsing happens here.
    /// </summary>
    public string smpContent
    {
        get
        {
            { return this._smpContent; }
        }
        set
        {
            this._smpContent = value;
        }
    }

    public string messageBodyRenderFormat
    {
        get
        {
            { return this._messageBodyRenderFormat; }
        }
        set
        {
            this._messageBodyRenderFormat = value;
        }
    }

    /// <summary>
    /// body and attributedBody.text are stored separately, and nothing here keeps them in step.
    /// </summary>
    public string body
    {
        get
        {
            { return this._body; }
        }
        set
        {
            this._body = value;
        }
    }

    /// <summary>
    /// Null when the entry has no attributedBody key, so check it before reaching its text or
    /// attributes.
    /// </summary>
    public MessageConversationAttributedBody attributedBody
    {
        get
        {
            { return this._attributedBody; }
        }
        set
        {
            this._attributedBody = value;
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
