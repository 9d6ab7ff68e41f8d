/*
 * Pairs a Type value with a VectorImage. Each is read from the JSON key of the same name and
 * stored in a debugger-hidden field.
 */
using System.Diagnostics;

public class DisplayImageReference
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Type _type;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private VectorImage _vectorImage;

    public DisplayImageReference() { }

    public Type type { get { return _type; } set { _type = value; } }

    public VectorImage vectorImage { get { return _vectorImage; } set { _vectorImage = value; } }
}
