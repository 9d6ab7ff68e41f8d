/*
 * Top-level shape of a connections response: an entity URN, a list of LIConnectionElement entries
 * and one LIConnectionPaging block.
 */
using System.Collections.Generic;
using System.Diagnostics;

public class LIConnectionData
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string entityUrn_Field;

    /// <summary>
    /// Null rather than empty when the elements key is missing, so callers must check it before
    /// iterating.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private List<LIConnectionElement> elements_Field;

    /// <summary>
    /// Holds total, count and start for the page this response covers.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private LIConnectionPaging paging_Field;

    public string entityUrn
    {
        get
        {
            return entityUrn_Field;
        }
        set
        {
            entityUrn_Field = value;
        }
    }

    public List<LIConnectionElement> elements
    {
        get
        {
            return elements_Field;
        }
        set
        {
            elements_Field = value;
        }
    }

    public LIConnectionPaging paging
    {
        get
        {
            return paging_Field;
        }
        set
        {
            paging_Field = value;
        }
    }
}
