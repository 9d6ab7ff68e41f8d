/*
 * Stores a single type string, read from the JSON key type.
 */
using System.Diagnostics;

public class EntityUrn
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _type;

    public EntityUrn() { }

    public string type { get { return _type; } set { _type = value; } }
}
