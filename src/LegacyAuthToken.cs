/// <summary>
/// Holds three strings read from JSON: viewee, token and the key "type", which the attribute binds
/// to TokenType. Keys absent from the JSON leave their property null.
/// </summary>
public class LegacyAuthToken
{
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _viewee;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _tokenType;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _token;

    public LegacyAuthToken()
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
    /// Without this attribute Newtonsoft would look for a "TokenType" key, because its name
    /// matching ignores case but not spelling.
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
