/*
 * Describes one artifact in recipient search results: integer width and height, a file path
 * segment string and an expiry value typed object.
 */
namespace KeyProcessor
{
    public class MessagingRecipientsSearchArtifact
    {
        /// <summary>
        /// Width and height are plain ints, so an artifact whose JSON omits them reports 0 by 0.
        /// Picking the widest artifact would then rank it last.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _width;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _fileIdentifyingUrlPathSegment;
        /// <summary>
        /// expiresAt is typed object, so its JSON form, number or text, decides the runtime type,
        /// which must be checked before any comparison.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private object _expiresAt;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _height;

        public MessagingRecipientsSearchArtifact()
        {
        }

        public int width
        {
            get
            {
                return this._width;
            }
            set
            {
                this._width = value;
            }
        }

        public string fileIdentifyingUrlPathSegment
        {
            get
            {
                return this._fileIdentifyingUrlPathSegment;
            }
            set
            {
                this._fileIdentifyingUrlPathSegment = value;
            }
        }

        public object expiresAt
        {
            get
            {
                return this._expiresAt;
            }
            set
            {
                this._expiresAt = value;
            }
        }

        public int height
        {
            get
            {
                return this._height;
            }
            set
            {
                this._height = value;
            }
        }
    }
}
