/// <summary>
/// Wraps one sourceUrns object read from JSON under that key. It stays null when the key is absent.
/// </summary>
public class LocationName
{
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private SourceUrns _sourceUrns;

    public LocationName()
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
