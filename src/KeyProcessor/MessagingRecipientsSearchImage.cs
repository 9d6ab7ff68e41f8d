/*
 * Holds the image part of a search hit as a list of attributes and a list of accessibility text
 * attributes typed object.
 */
namespace KeyProcessor
{
    public class MessagingRecipientsSearchImage
    {
        /// <summary>
        /// Attribute here is not System.Attribute. With no using System, the name resolves within
        /// KeyProcessor or the global namespace, so the list holds entries of that type.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Collections.Generic.List<Attribute> _attributes;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Collections.Generic.List<object> _accessibilityTextAttributes;

        public MessagingRecipientsSearchImage()
        {
        }

        public System.Collections.Generic.List<Attribute> attributes
        {
            get
            {
                return this._attributes;
            }
            set
            {
                this._attributes = value;
            }
        }

        public System.Collections.Generic.List<object> accessibilityTextAttributes
        {
            get
            {
                return this._accessibilityTextAttributes;
            }
            set
            {
                this._accessibilityTextAttributes = value;
            }
        }
    }
}
