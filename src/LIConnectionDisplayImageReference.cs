/*
 * Wraps one LIConnectionVectorImage read from JSON, left null when the vectorImage key is absent.
 * The backing field is hidden from debuggers.
 */
using System.Diagnostics;

public class LIConnectionDisplayImageReference
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private LIConnectionVectorImage vectorImage_Field;

    public LIConnectionVectorImage vectorImage
    {
        get
        {
            return vectorImage_Field;
        }
        set
        {
            vectorImage_Field = value;
        }
    }
}
