/*
 * Holds only a Type value under the JSON key type, with its field hidden from the debugger.
 */
using System.Diagnostics;

public class DisplayImageWithFrameReferenceUnion
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Type _type;

    public DisplayImageWithFrameReferenceUnion() { }

    public Type type { get { return _type; } set { _type = value; } }
}
