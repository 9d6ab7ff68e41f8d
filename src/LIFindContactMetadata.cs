/*
 * Holds contact-search metadata; Json.NET maps the JSON key "$type" onto type.
 */
using Newtonsoft.Json;

public class LIFindContactMetadata
{
    public bool showUpgrade { get; set; }
    public string browsemapUpsellState { get; set; }
    [JsonProperty(PropertyName = "$type")]
    public string type { get; set; }
}
