/*
 * Holds one type string, which stays null when it is absent from the input.
 */
using System.Diagnostics;

public class ExpiresAt
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _type;

    public ExpiresAt() { }

    public string type { get { return _type; } set { _type = value; } }
}
