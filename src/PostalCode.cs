/// <summary>
/// Holds only the JSON type string; no postal code text is stored in this shape.
/// </summary>
public class PostalCode
{
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string typeField;

    public PostalCode()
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
