/*
 * Describes a result picture as a root URL string plus a list of
 * MessagingRecipientsResultArtifact2 entries.
 */
namespace KeyProcessor
{
    public class MessagingRecipientsResultPicture
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Collections.Generic.List<MessagingRecipientsResultArtifact2> _artifacts;
        /// <summary>
        /// Nothing here joins rootUrl to an artifact, so building a full image address is left to
        /// the code that reads these values.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _rootUrl;

        public MessagingRecipientsResultPicture()
        {
        }

        public System.Collections.Generic.List<MessagingRecipientsResultArtifact2> artifacts
        {
            get
            {
                return this._artifacts;
            }
            set
            {
                this._artifacts = value;
            }
        }

        public string rootUrl
        {
            get
            {
                return this._rootUrl;
            }
            set
            {
                this._rootUrl = value;
            }
        }
    }
}
