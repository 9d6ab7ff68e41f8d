/*
 * One messenger entry of a contact: the provider name and the id used with it, both kept as raw
 * strings and null when missing.
 */
using Newtonsoft.Json;

namespace LinkedInParser
{
    public class LIContactIm
    {
        private string providerValue;

        private string idValue;

        public string provider
        {
            get { return this.providerValue; }
            set { this.providerValue = value; }
        }

        public string id
        {
            get { return this.idValue; }
            set { this.idValue = value; }
        }
    }
}
