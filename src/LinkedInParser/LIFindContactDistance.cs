/*
 * Distance of a search result, kept as a raw string with its $type tag, so any comparison of it is
 * textual, not numeric.
 */
using Newtonsoft.Json;

namespace LinkedInParser
{
    public class LIFindContactDistance
    {
        private string valueValue;

        private string typeValue;

        public string value
        {
            get { return this.valueValue; }
            set { this.valueValue = value; }
        }

        [JsonProperty(PropertyName = "$type")]
        public string type
        {
            get { return this.typeValue; }
            set { this.typeValue = value; }
        }
    }
}
