/*
 * Wraps a SourceUrns object under the key sourceUrns, with its backing field hidden from the
 * debugger.
 */
using System.Diagnostics;

public class EntityUrn12
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private SourceUrns _sourceUrns;

    public EntityUrn12() { }

    public SourceUrns sourceUrns { get { return _sourceUrns; } set { _sourceUrns = value; } }
}
