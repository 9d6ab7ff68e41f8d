/*
 * Wraps one SourceUrns value read from JSON; the backing field is hidden from debugger windows.
 */
using System.Diagnostics;

public class IndustryUrn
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
