/*
 * Holds a contact picture as a root URL plus a list of artifacts, with the JSON "$type" key mapped
 * onto type.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

public class LIFindContactPicture
{
    public List<LIFindContactArtifact> artifacts { get; set; }
    public string rootUrl { get; set; }
    [JsonProperty(PropertyName = "$type")]
    public string type { get; set; }
}
