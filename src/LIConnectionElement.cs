/*
 * Pairs a createdAt number with a connectedMember string, as read from each entry of
 * LIConnectionData.elements.
 */
using System.Diagnostics;

public class LIConnectionElement
{
    /// <summary>
    /// long rather than int, so values above 2,147,483,647 parse without overflow; a missing key
    /// gives 0.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private long createdAt_Field;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string connectedMember_Field;

    public long createdAt
    {
        get
        {
            return createdAt_Field;
        }
        set
        {
            createdAt_Field = value;
        }
    }

    public string connectedMember
    {
        get
        {
            return connectedMember_Field;
        }
        set
        {
            connectedMember_Field = value;
        }
    }
}
