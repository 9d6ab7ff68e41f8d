/// <summary>
/// Keeps just the string from the JSON type key and returns it unchanged.
/// </summary>
public class Premium
{
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string typeField;

    public Premium()
    {
    }

    public string type
    {
        get
        {
            return typeField;
        }
        set
        {
            typeField = value;
        }
    }
}
