/*
 * Wraps one SourceUrns object under the JSON key sourceUrns, with its field hidden from the
 * debugger.
 */
using System.Diagnostics;

public class EducationCardUrn2
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private SourceUrns _sourceUrns;

    public EducationCardUrn2() { }

    public SourceUrns sourceUrns { get { return _sourceUrns; } set { _sourceUrns = value; } }
}
