/*
 * Describes an image read from JSON as a root URL plus a list of Artifact entries, with type
 * filled from the $type key.
 */
using System.Collections.Generic;
using System.Diagnostics;
using Newtonsoft.Json;

public class ImageInfo
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private List<Artifact> artifacts_Field;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string rootUrl_Field;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string type_Field;

    public List<Artifact> artifacts
    {
        get
        {
            return artifacts_Field;
        }
        set
        {
            artifacts_Field = value;
        }
    }

    public string rootUrl
    {
        get
        {
            return rootUrl_Field;
        }
        set
        {
            rootUrl_Field = value;
        }
    }

    /// <summary>
    /// Bound to the JSON key $type; without this attribute the property would bind to a plain type
    /// key instead.
    /// </summary>
    [JsonProperty(PropertyName = "$type")]
    public string type
    {
        get
        {
            return type_Field;
        }
        set
        {
            type_Field = value;
        }
    }
}
