/// <summary>
/// Unlike Premium, holds a sourceUrns object instead of a type string, so the two shapes are not
/// interchangeable.
/// </summary>
public class Premium2
{
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private SourceUrns sourceUrnsField;

    public Premium2()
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
