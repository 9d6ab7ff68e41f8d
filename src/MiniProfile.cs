/*
 * A member's mini profile as it appears inside search results and image attributes: name parts,
 * occupation, public identifier, URNs, tracking id, picture and background image, with "$type"
 * read into type. Keys absent from the JSON leave their property null.
 */
using Newtonsoft.Json;

public class MiniProfile
{
    public string firstName { get; set; }
    public string lastName { get; set; }
    public string occupation { get; set; }
    public string publicIdentifier { get; set; }
    public string entityUrn { get; set; }
    public string objectUrn { get; set; }
    public string trackingId { get; set; }
    public LIFindContactPicture picture { get; set; }
    public BackgroundImage backgroundImage { get; set; }
    [JsonProperty(PropertyName = "$type")]
    public string type { get; set; }
}
