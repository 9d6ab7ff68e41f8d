/// <summary>
/// Carries the same data as Picture without $type: a rootUrl and a list of Artifact entries.
/// </summary>
public class ProfileImage
{
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private System.Collections.Generic.List<Artifact> artifactsField;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string rootUrlField;

    public ProfileImage()
    {
    }

    /// <summary>
    /// The explicit names match the C# names, so renaming a property later keeps the artifacts and
    /// rootUrl JSON keys bound.
    /// </summary>
    [Newtonsoft.Json.JsonPropertyAttribute("artifacts")]
    public System.Collections.Generic.List<Artifact> artifacts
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

    [Newtonsoft.Json.JsonPropertyAttribute("rootUrl")]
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
