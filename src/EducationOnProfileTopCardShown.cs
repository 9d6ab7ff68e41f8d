/*
 * Like the other single-field wrappers, holds one SourceUrns object read from the key sourceUrns.
 */
using System.Diagnostics;

public class EducationOnProfileTopCardShown
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private SourceUrns _sourceUrns;

    public EducationOnProfileTopCardShown() { }

    public SourceUrns sourceUrns { get { return _sourceUrns; } set { _sourceUrns = value; } }
}
