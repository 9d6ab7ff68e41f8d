/*
 * Holds the unread total from a messaging response's metadata as a plain int, which reads as 0
 * both when the count is zero and when the key is missing.
 */
namespace KeyProcessor
{
    public class MessagingRecipientsResultMetadata
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _unreadCount;

        public MessagingRecipientsResultMetadata()
        {
        }

        public int unreadCount
        {
            get
            {
                return this._unreadCount;
            }
            set
            {
                this._unreadCount = value;
            }
        }
    }
}
