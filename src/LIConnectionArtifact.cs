/*
 * Describes one artifact read from JSON: an integer width and height, a path segment string, and
 * an expiry value whose type is left open.
 */
using System.Diagnostics;

public class LIConnectionArtifact
{
    /// <summary>
    /// width and height are int, so a missing key yields 0, and a JSON null fails to convert
    /// instead of being stored.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int width_Field;

    /// <summary>
    /// Typed as object, so the expiry accepts a number, a string or null without a fixed format.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private object expiresAt_Field;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string fileIdentifyingUrlPathSegment_Field;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int height_Field;

    public int width
    {
        get
        {
            return width_Field;
        }
        set
        {
            width_Field = value;
        }
    }

    public object expiresAt
    {
        get
        {
            return expiresAt_Field;
        }
        set
        {
            expiresAt_Field = value;
        }
    }

    public string fileIdentifyingUrlPathSegment
    {
        get
        {
            return fileIdentifyingUrlPathSegment_Field;
        }
        set
        {
            fileIdentifyingUrlPathSegment_Field = value;
        }
    }

    public int height
    {
        get
        {
            return height_Field;
        }
        set
        {
            height_Field = value;
        }
    }
}
