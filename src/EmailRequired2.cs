/*
 * Wraps a single SourceUrns object read from the sourceUrns key, with its field hidden from the
 * debugger.
 */
using System.Diagnostics;

public class EmailRequired2
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private SourceUrns _sourceUrns;

    public EmailRequired2() { }

    public SourceUrns sourceUrns { get { return _sourceUrns; } set { _sourceUrns = value; } }
}
