/// <summary>
/// Carries message text, a list of attribute entries and the "$type" string. It is reached from
/// MessageConversationEventContent.attributedBody.
/// </summary>
public class MessageConversationAttributedBody
{
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private System.Collections.Generic.List<object> _attributes;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _text;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _type;

    public MessageConversationAttributedBody()
    {
    }

    /// <summary>
    /// Each element is untyped, and JSON objects become JObject instances. A missing key leaves the
    /// list null rather than empty.
    /// </summary>
    public System.Collections.Generic.List<object> attributes
    {
        get
        {
            { return this._attributes; }
        }
        set
        {
            this._attributes = value;
        }
    }

    /// <summary>
    /// Stored as given; nothing here relates it to the attributes list.
    /// </summary>
    public string text
    {
        get
        {
            { return this._text; }
        }
        set
        {
            this._text = value;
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
