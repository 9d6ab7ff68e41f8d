/// <summary>
/// Same single-member shape as LocationName: a sourceUrns value that is null until set or read from
/// a matching JSON key.
/// </summary>
public class MaidenName
{
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private SourceUrns _sourceUrns;

    public MaidenName()
    {
    }

    public SourceUrns sourceUrns
    {
        get
        {
            { return this._sourceUrns; }
        }
        set
        {
            this._sourceUrns = value;
        }
    }
}
