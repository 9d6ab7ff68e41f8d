/// <summary>
/// Keeps only the JSON "type" string, exposed as Kind through its attribute. Kind stays null when
/// the key is missing.
/// </summary>
public class MemberDistance
{
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _kind;

    public MemberDistance()
    {
    }

    [Newtonsoft.Json.JsonPropertyAttribute("type")]
    public string Kind
    {
        get
        {
            { return this._kind; }
        }
        set
        {
            this._kind = value;
        }
    }
}
