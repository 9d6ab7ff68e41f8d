/*
 * Wraps a single string read from the JSON key "type" and exposes it as ProfileType.
 */
using Newtonsoft.Json;

public class AllowOpenProfile
{

    private string typeField;

    [JsonProperty("type")]
    public string ProfileType
    {
        get
        {
            return this.typeField;
        }
        set
        {
            this.typeField = value;
        }
    }
}
