/// <summary>
/// Holds a single sourceUrns object read from the JSON under that key, with no other data or
/// behaviour.
/// </summary>
public class PhoneticLastName
{
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private SourceUrns sourceUrnsField;

    public PhoneticLastName()
    {
    }

    public SourceUrns sourceUrns
    {
        get
        {
            return sourceUrnsField;
        }
        set
        {
            sourceUrnsField = value;
        }
    }
}
