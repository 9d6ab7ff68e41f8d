/// <summary>
/// Has the same members and JSON binding as LegacyAuthToken but is a separate type, so neither
/// converts to the other without copying fields.
/// </summary>
public class LegacyAuthToken2
{
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _viewee;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _tokenType;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _token;

    public LegacyAuthToken2()
    {
    }

    public string viewee
    {
        get
        {
            { return this._viewee; }
        }
        set
        {
            this._viewee = value;
        }
    }

    /// <summary>
    /// Binds the JSON key "type" here, and a serialized instance also writes "type", not
    /// "TokenType".
    /// </summary>
    [Newtonsoft.Json.JsonPropertyAttribute("type")]
    public string TokenType
    {
        get
        {
            { return this._tokenType; }
        }
        set
        {
            this._tokenType = value;
        }
    }

    public string token
    {
        get
        {
            { return this._token; }
        }
        set
        {
            this._token = value;
        }
    }
}
