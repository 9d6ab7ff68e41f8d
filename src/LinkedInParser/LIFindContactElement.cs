/*
 * One result in the data block of a contact search reply: badges, a distance, a mini profile, text
 * blocks, two URNs and a $type tag, each bound by key name.
 */
using Newtonsoft.Json;

namespace LinkedInParser
{
    public class LIFindContactElement
    {
        /// <summary>
        /// Kept as a plain string, so a JSON object or array under memberBadges makes
        /// deserialization fail.
        /// </summary>
        private string memberBadgesValue;

        private LIFindContactDistance distanceValue;

        private MiniProfile miniProfileValue;

        private string typeValue;

        private Subtext subtextValue;

        private Text textValue;

        private string targetUrnValue;

        private string objectUrnValue;

        public string memberBadges
        {
            get { return this.memberBadgesValue; }
            set { this.memberBadgesValue = value; }
        }

        public LIFindContactDistance distance
        {
            get { return this.distanceValue; }
            set { this.distanceValue = value; }
        }

        /// <summary>
        /// The reply's key starts with an asterisk, which a C# name cannot, so this attribute is
        /// the only thing binding it; without the attribute miniProfile stays null.
        /// </summary>
        [JsonProperty(PropertyName = "*miniProfile")]
        public MiniProfile miniProfile
        {
            get { return this.miniProfileValue; }
            set { this.miniProfileValue = value; }
        }

        /// <summary>
        /// Same $type mapping as the other search models.
        /// </summary>
        [JsonProperty(PropertyName = "$type")]
        public string type
        {
            get { return this.typeValue; }
            set { this.typeValue = value; }
        }

        public Subtext subtext
        {
            get { return this.subtextValue; }
            set { this.subtextValue = value; }
        }

        public Text text
        {
            get { return this.textValue; }
            set { this.textValue = value; }
        }

        public string targetUrn
        {
            get { return this.targetUrnValue; }
            set { this.targetUrnValue = value; }
        }

        public string objectUrn
        {
            get { return this.objectUrnValue; }
            set { this.objectUrnValue = value; }
        }
    }
}
