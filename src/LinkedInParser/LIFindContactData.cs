/*
 * Data block of a contact search reply: metadata, an entity URN, the list of result elements,
 * paging and the $type tag.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace LinkedInParser
{
    public class LIFindContactData
    {
        private LIFindContactMetadata metadataValue;

        private string entityUrnValue;

        /// <summary>
        /// This is null when the reply has no elements key, and an empty array gives an empty list,
        /// so callers must handle both.
        /// </summary>
        private List<LIFindContactElement> elementsValue;

        private LIFindContactPaging pagingValue;

        private string typeValue;

        public LIFindContactMetadata metadata
        {
            get { return this.metadataValue; }
            set { this.metadataValue = value; }
        }

        public string entityUrn
        {
            get { return this.entityUrnValue; }
            set { this.entityUrnValue = value; }
        }

        public List<LIFindContactElement> elements
        {
            get { return this.elementsValue; }
            set { this.elementsValue = value; }
        }

        public LIFindContactPaging paging
        {
            get { return this.pagingValue; }
            set { this.pagingValue = value; }
        }

        /// <summary>
        /// Binds to the JSON key $type, not type; renaming or dropping the attribute would leave
        /// this null.
        /// </summary>
        [JsonProperty(PropertyName = "$type")]
        public string type
        {
            get { return this.typeValue; }
            set { this.typeValue = value; }
        }
    }
}
