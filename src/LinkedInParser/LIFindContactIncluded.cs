/*
 * One profile record from the included list of a contact search reply: name parts, occupation,
 * public identifier, URNs, status flags, background and picture images, and a tracking id. Each
 * property binds to the key of the same name, and type is read from $type. Nothing here links a
 * record to a result element, so any matching by URN is left to the code that reads both lists.
 */
using Newtonsoft.Json;

namespace LinkedInParser
{
    public class LIFindContactIncluded
    {
        /// <summary>
        /// The four bool flags are false when their key is missing, so an absent flag looks the
        /// same as an explicit false; a JSON null for any of them throws during deserialization.
        /// </summary>
        private bool premiumValue;

        private bool influencerValue;

        private string entityUrnValue;

        private bool openLinkValue;

        private bool jobSeekerValue;

        private string typeValue;

        /// <summary>
        /// firstName and lastName are stored separately and never joined here, so the caller builds
        /// any display name and must handle a null part.
        /// </summary>
        private string firstNameValue;

        private string lastNameValue;

        private string occupationValue;

        private string objectUrnValue;

        private BackgroundImage backgroundImageValue;

        /// <summary>
        /// Copied as given, with no trimming and no URL building.
        /// </summary>
        private string publicIdentifierValue;

        private LIFindContactPicture pictureValue;

        private string trackingIdValue;

        public bool premium
        {
            get { return this.premiumValue; }
            set { this.premiumValue = value; }
        }

        public bool influencer
        {
            get { return this.influencerValue; }
            set { this.influencerValue = value; }
        }

        public string entityUrn
        {
            get { return this.entityUrnValue; }
            set { this.entityUrnValue = value; }
        }

        public bool openLink
        {
            get { return this.openLinkValue; }
            set { this.openLinkValue = value; }
        }

        public bool jobSeeker
        {
            get { return this.jobSeekerValue; }
            set { this.jobSeekerValue = value; }
        }

        [JsonProperty(PropertyName = "$type")]
        public string type
        {
            get { return this.typeValue; }
            set { this.typeValue = value; }
        }

        public string firstName
        {
            get { return this.firstNameValue; }
            set { this.firstNameValue = value; }
        }

        public string lastName
        {
            get { return this.lastNameValue; }
            set { this.lastNameValue = value; }
        }

        public string occupation
        {
            get { return this.occupationValue; }
            set { this.occupationValue = value; }
        }

        public string objectUrn
        {
            get { return this.objectUrnValue; }
            set { this.objectUrnValue = value; }
        }

        public BackgroundImage backgroundImage
        {
            get { return this.backgroundImageValue; }
            set { this.backgroundImageValue = value; }
        }

        public string publicIdentifier
        {
            get { return this.publicIdentifierValue; }
            set { this.publicIdentifierValue = value; }
        }

        public LIFindContactPicture picture
        {
            get { return this.pictureValue; }
            set { this.pictureValue = value; }
        }

        public string trackingId
        {
            get { return this.trackingIdValue; }
            set { this.trackingIdValue = value; }
        }
    }
}
