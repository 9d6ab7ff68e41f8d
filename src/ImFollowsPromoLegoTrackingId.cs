/*
 * Wraps a single SourceUrns value from JSON, with the backing field kept out of debugger displays.
 */
using System.Diagnostics;

public class ImFollowsPromoLegoTrackingId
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
