/// <summary>
/// Memorialized
/// </summary>
public class Memorialized5
{
    /// <summary>
    /// Hidden from the debugger's field view, so the sourceUrns property shows it instead. It stays
    /// null when the JSON lacks that key.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private SourceUrns _sourceUrns;

    public Memorialized5()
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
