/*
 * Same shape as AllowOpenProfile: the JSON key "type" is bound to BroadcastType.
 */
using Newtonsoft.Json;

public class AllowProfileEditBroadcasts
{

    private string typeField;

    [JsonProperty("type")]
    public string BroadcastType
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
