/*
 * Wraps one SimpleInsight value read from JSON, left null when absent; the backing field is hidden
 * from debuggers.
 */
using System.Diagnostics;

public class Insight
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private SimpleInsight simpleInsight_Field;

    public SimpleInsight simpleInsight
    {
        get
        {
            return simpleInsight_Field;
        }
        set
        {
            simpleInsight_Field = value;
        }
    }
}
