/*
 * One rendered size of a search-result image: width, height, a path segment for the file, an
 * untyped expiry and the $type tag.
 */
using Newtonsoft.Json;

namespace LinkedInParser
{
    public class LIFindContactArtifact
    {
        /// <summary>
        /// width and height are ints, so a missing key gives 0 and a JSON null throws during
        /// deserialization.
        /// </summary>
        private int widthValue;

        private string fileIdentifyingUrlPathSegmentValue;

        /// <summary>
        /// Untyped: a numeric expiry arrives as a boxed long, which must be converted, not cast, to
        /// int or DateTime.
        /// </summary>
        private object expiresAtValue;

        private int heightValue;

        private string typeValue;

        public int width
        {
            get { return this.widthValue; }
            set { this.widthValue = value; }
        }

        public string fileIdentifyingUrlPathSegment
        {
            get { return this.fileIdentifyingUrlPathSegmentValue; }
            set { this.fileIdentifyingUrlPathSegmentValue = value; }
        }

        public object expiresAt
        {
            get { return this.expiresAtValue; }
            set { this.expiresAtValue = value; }
        }

        public int height
        {
            get { return this.heightValue; }
            set { this.heightValue = value; }
        }

        /// <summary>
        /// Maps the JSON key $type, which cannot be a C# name; without this attribute the property
        /// would bind to a key named type.
        /// </summary>
        [JsonProperty(PropertyName = "$type")]
        public string type
        {
            get { return this.typeValue; }
            set { this.typeValue = value; }
        }
    }
}
