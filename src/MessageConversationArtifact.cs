/// <summary>
/// Holds one artifact entry: integer width and height, a path-segment string, an untyped expiresAt
/// and the "$type" string bound to Type. Newtonsoft fills whichever keys are present and leaves the
/// rest at null or 0.
/// </summary>
public class MessageConversationArtifact
{
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private int _width;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _fileIdentifyingUrlPathSegment;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private object _expiresAt;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private int _height;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _type;

    public MessageConversationArtifact()
    {
    }

    /// <summary>
    /// A missing width reads as 0, which cannot be told apart from a real zero, and a JSON null
    /// here makes deserialization throw. The same holds for height.
    /// </summary>
    public int width
    {
        get
        {
            { return this._width; }
        }
        set
        {
            this._width = value;
        }
    }

    public string fileIdentifyingUrlPathSegment
    {
        get
        {
            { return this._fileIdentifyingUrlPathSegment; }
        }
        set
        {
            this._fileIdentifyingUrlPathSegment = value;
        }
    }

    /// <summary>
    /// Declared object, so an integer arrives boxed as a long and a JSON object as a JObject. Check
    /// the runtime type before casting.
    /// </summary>
    public object expiresAt
    {
        get
        {
            { return this._expiresAt; }
        }
        set
        {
            this._expiresAt = value;
        }
    }

    public int height
    {
        get
        {
            { return this._height; }
        }
        set
        {
            this._height = value;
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
