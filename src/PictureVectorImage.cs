/// <summary>
/// Has the same shape as Picture without $type, but types its artifacts list as PictureArtifact, so
/// each entry exposes a width, a height and a file path segment.
/// </summary>
public class PictureVectorImage
{
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private System.Collections.Generic.List<PictureArtifact> artifactsField;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string rootUrlField;

    public PictureVectorImage()
    {
    }

    /// <summary>
    /// Null until assigned, since nothing creates the list up front.
    /// </summary>
    public System.Collections.Generic.List<PictureArtifact> artifacts
    {
        get
        {
            return artifactsField;
        }
        set
        {
            artifactsField = value;
        }
    }

    public string rootUrl
    {
        get
        {
            return rootUrlField;
        }
        set
        {
            rootUrlField = value;
        }
    }
}
