/// <summary>
/// Records one stored rendition of a picture: its width, its height and the URL path segment that
/// identifies its file.
/// </summary>
public class PictureArtifact
{
    /// <summary>
    /// Width and height are ints, so a missing key leaves 0; for example, an artifact whose JSON
    /// has only width 200 reports height 0.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private int widthField;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string fileIdentifyingUrlPathSegmentField;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private int heightField;

    public PictureArtifact()
    {
    }

    public int width
    {
        get
        {
            return widthField;
        }
        set
        {
            widthField = value;
        }
    }

    /// <summary>
    /// No joining with a root URL happens here; the segment is returned exactly as read.
    /// </summary>
    public string fileIdentifyingUrlPathSegment
    {
        get
        {
            return fileIdentifyingUrlPathSegmentField;
        }
        set
        {
            fileIdentifyingUrlPathSegmentField = value;
        }
    }

    public int height
    {
        get
        {
            return heightField;
        }
        set
        {
            heightField = value;
        }
    }
}
