/*
 * Wraps a single SourceUrns object under the JSON key sourceUrns, with its backing field hidden
 * from the debugger.
 */
using System.Diagnostics;

public class DefaultToActivityTab
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private SourceUrns _sourceUrns;

    public DefaultToActivityTab() { }

    public SourceUrns sourceUrns { get { return _sourceUrns; } set { _sourceUrns = value; } }
}
