/*
 * Metadata of the second search reply: a type string and an id string, both copied as given and
 * null when missing.
 */
using Newtonsoft.Json;

namespace LinkedInParser
{
    public class LIFindContact2Metadata
    {
        private string typeValue;

        private string idValue;

        public string type
        {
            get { return this.typeValue; }
            set { this.typeValue = value; }
        }

        public string id
        {
            get { return this.idValue; }
            set { this.idValue = value; }
        }
    }
}
