/*
 * Details of one recipient search hit: an image block, subtext, a target URN, display text of type
 * Text, a type string and a tracking ID, all plain properties.
 */
namespace KeyProcessor
{
    public class MessagingRecipientsSearchHitInfo
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private MessagingRecipientsSearchImage _image;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private MessagingRecipientsSearchSubtext _subtext;
        /// <summary>
        /// targetUrn is a string stored as received. Matching a hit to another record by plain
        /// string equality fails on any difference in case or spacing.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _targetUrn;
        /// <summary>
        /// With no using directives, Text resolves to a type in the KeyProcessor or global
        /// namespace, never to a System type, so its JSON must fit that class.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Text _text;
        /// <summary>
        /// type and trackingId are free strings; nothing here limits their values.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _type;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _trackingId;

        public MessagingRecipientsSearchHitInfo()
        {
        }

        public MessagingRecipientsSearchImage image
        {
            get
            {
                return this._image;
            }
            set
            {
                this._image = value;
            }
        }

        public MessagingRecipientsSearchSubtext subtext
        {
            get
            {
                return this._subtext;
            }
            set
            {
                this._subtext = value;
            }
        }

        public string targetUrn
        {
            get
            {
                return this._targetUrn;
            }
            set
            {
                this._targetUrn = value;
            }
        }

        public Text text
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

        public string trackingId
        {
            get
            {
                return this._trackingId;
            }
            set
            {
                this._trackingId = value;
            }
        }
    }
}
