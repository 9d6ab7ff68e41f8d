/*
 * One result in the second form of the search reply: image, subtext and text blocks, two URNs, a
 * type, a tracking id and keywords, all bound by key name.
 */
using Newtonsoft.Json;

namespace LinkedInParser
{
    public class LIFindContact2Element
    {
        private LIFindContact2Image imageValue;

        private Subtext subtextValue;

        private string targetUrnValue;

        private string objectUrnValue;

        private Text textValue;

        private string typeValue;

        private string trackingIdValue;

        private string keywordsValue;

        /// <summary>
        /// Creating the image here means a reply without an image key still yields an empty image
        /// whose attributes list is empty, so element.image.attributes can be read without a null
        /// check. Json.NET by default reuses an existing object, so a present image key fills this
        /// same instance, while a JSON null for image replaces it with null.
        /// </summary>
        public LIFindContact2Element()
        {
            this.image = new LIFindContact2Image();
        }

        public LIFindContact2Image image
        {
            get { return this.imageValue; }
            set { this.imageValue = value; }
        }

        public Subtext subtext
        {
            get { return this.subtextValue; }
            set { this.subtextValue = value; }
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

        public Text text
        {
            get { return this.textValue; }
            set { this.textValue = value; }
        }

        public string type
        {
            get { return this.typeValue; }
            set { this.typeValue = value; }
        }

        public string trackingId
        {
            get { return this.trackingIdValue; }
            set { this.trackingIdValue = value; }
        }

        public string keywords
        {
            get { return this.keywordsValue; }
            set { this.keywordsValue = value; }
        }
    }
}
