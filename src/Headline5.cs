/*
 * Wraps one SourceUrns value read from JSON; its backing field is hidden from debugger windows.
 */
using System.Diagnostics;

public class Headline5
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private SourceUrns sourceUrns_Field;

    public SourceUrns sourceUrns
    {
        get
        {
            return sourceUrns_Field;
        }
        set
        {
            sourceUrns_Field = value;
        }
    }
}
