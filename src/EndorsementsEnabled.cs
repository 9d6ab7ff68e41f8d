/*
 * Wraps one SourceUrns object from the sourceUrns key, with its backing field hidden from the
 * debugger.
 */
using System.Diagnostics;

public class EndorsementsEnabled
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private SourceUrns _sourceUrns;

    public EndorsementsEnabled() { }

    public SourceUrns sourceUrns { get { return _sourceUrns; } set { _sourceUrns = value; } }
}
