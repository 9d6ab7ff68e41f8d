/// <summary>
/// Describes an image as a rootUrl, a list of Artifact entries and a $type string, each bound from
/// the JSON key of the same name.
/// </summary>
public class Picture
{
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private System.Collections.Generic.List<Artifact> artifactsField;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string rootUrlField;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string dollarTypeField;

    public Picture()
    {
    }

    /// <summary>
    /// Null rather than empty when the JSON lacks an artifacts key, because the constructor creates
    /// no list.
    /// </summary>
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

    /// <summary>
    /// The attribute maps the $type key, which cannot be written as a C# identifier.
    /// </summary>
    [Newtonsoft.Json.JsonPropertyAttribute("$type")]
    public string Type
    {
        get
        {
            return dollarTypeField;
        }
        set
        {
            dollarTypeField = value;
        }
    }
}
