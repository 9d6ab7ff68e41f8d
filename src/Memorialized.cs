/// <summary>
/// Keeps only the JSON "type" string, exposed as Kind through its attribute. Kind is null when the
/// key is missing.
/// </summary>
public class Memorialized
{
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _kind;

    public Memorialized()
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
