/*
 * Holds a single SourceUrns value from JSON, with its backing field kept out of the debugger view.
 */
using System.Diagnostics;

public class IndustryV2Urn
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
