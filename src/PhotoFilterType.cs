/// <summary>
/// Wraps one string read from the JSON type key; the value is stored and returned as given, and is
/// null when the key is absent.
/// </summary>
public class PhotoFilterType
{
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string typeField;

    public PhotoFilterType()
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
