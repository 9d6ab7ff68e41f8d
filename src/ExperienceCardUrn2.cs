/*
 * Wraps a single SourceUrns object under the JSON key sourceUrns, with its field hidden from the
 * debugger.
 */
using System.Diagnostics;

public class ExperienceCardUrn2
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private SourceUrns _sourceUrns;

    public ExperienceCardUrn2() { }

    public SourceUrns sourceUrns { get { return _sourceUrns; } set { _sourceUrns = value; } }
}
