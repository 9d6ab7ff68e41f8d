/*
 * Wraps one SourceUrns value read from JSON; the backing field stays out of debugger displays.
 */
using System.Diagnostics;

public class Influencer2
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
