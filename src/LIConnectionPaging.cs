/*
 * Carries the paging block of a connections response: total, count and start as integers, plus a
 * list of links of any JSON shape.
 */
using System.Collections.Generic;
using System.Diagnostics;

public class LIConnectionPaging
{
    /// <summary>
    /// All three counters are int, so a missing key reads as 0, and a response with no paging data
    /// looks the same as one reporting zero items.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int total_Field;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int count_Field;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int start_Field;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private List<object> links_Field;

    public int total
    {
        get
        {
            return total_Field;
        }
        set
        {
            total_Field = value;
        }
    }

    public int count
    {
        get
        {
            return count_Field;
        }
        set
        {
            count_Field = value;
        }
    }

    public int start
    {
        get
        {
            return start_Field;
        }
        set
        {
            start_Field = value;
        }
    }

    public List<object> links
    {
        get
        {
            return links_Field;
        }
        set
        {
            links_Field = value;
        }
    }
}
