/*
 * Wraps one search hit. Its details sit in hitInfo, while type is a separate string at the element
 * level.
 */
namespace KeyProcessor
{
    public class MessagingRecipientsSearchElement
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private MessagingRecipientsSearchHitInfo _hitInfo;
        /// <summary>
        /// This type string is distinct from hitInfo.type. The two come from different JSON levels,
        /// and nothing here keeps them in step.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _type;

        public MessagingRecipientsSearchElement()
        {
        }

        public MessagingRecipientsSearchHitInfo hitInfo
        {
            get
            {
                return this._hitInfo;
            }
            set
            {
                this._hitInfo = value;
            }
        }

        public string type
        {
            get
            {
                return this._type;
            }
            set
            {
                this._type = value;
            }
        }
    }
}
