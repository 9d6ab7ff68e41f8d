/*
 * Wraps one display image reference for a connection's picture; Json.NET fills it from the
 * displayImageReference key and leaves it null when that key is absent.
 */
using Newtonsoft.Json;

namespace LinkedInParser
{
    public class LIConnectionProfilePicture
    {
        private LIConnectionDisplayImageReference displayImageReferenceValue;

        public LIConnectionDisplayImageReference displayImageReference
        {
            get { return this.displayImageReferenceValue; }
            set { this.displayImageReferenceValue = value; }
        }
    }
}
