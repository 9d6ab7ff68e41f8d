/*
 * Image block of a second-form search result, holding attribute entries and untyped accessibility
 * entries.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace LinkedInParser
{
    public class LIFindContact2Image
    {
        private List<Attribute> attributesValue;

        private List<object> accessibilityTextAttributesValue;

        /// <summary>
        /// The attributes list starts empty, so a reply without it gives zero entries instead of
        /// null, while accessibilityTextAttributes stays null.
        /// </summary>
        public LIFindContact2Image()
        {
            this.attributes = new List<Attribute>();
        }

        public List<Attribute> attributes
        {
            get { return this.attributesValue; }
            set { this.attributesValue = value; }
        }

        public List<object> accessibilityTextAttributes
        {
            get { return this.accessibilityTextAttributesValue; }
            set { this.accessibilityTextAttributesValue = value; }
        }
    }
}
