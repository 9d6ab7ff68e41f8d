/*
 * Wraps a single SourceUrns value read from JSON; the backing field is hidden from debuggers.
 */
using System.Diagnostics;

public class IweWarned2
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
