/*
 * Subtext of one recipient search hit: the text string and its list of
 * MessagingRecipientsSearchAttribute2 ranges.
 */
namespace KeyProcessor
{
    public class MessagingRecipientsSearchSubtext
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _text;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Collections.Generic.List<MessagingRecipientsSearchAttribute2> _attributes;

        public MessagingRecipientsSearchSubtext()
        {
        }

        public string text
        {
            get
            {
                return this._text;
            }
            set
            {
                this._text = value;
            }
        }

        public System.Collections.Generic.List<MessagingRecipientsSearchAttribute2> attributes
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
    }
}
