/*
 * Holds a start, a length and a MessagingRecipientsSearchType value, all settable with no checks.
 */
namespace KeyProcessor
{
    public class MessagingRecipientsSearchAttribute2
    {
        /// <summary>
        /// start and length are plain ints that read as 0 when missing. Nothing here checks them
        /// against each other or against other data, so a start of 10 with a length of -5 is stored
        /// as given.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _start;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _length;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private MessagingRecipientsSearchType _type;

        public MessagingRecipientsSearchAttribute2()
        {
        }

        public int start
        {
            get
            {
                return this._start;
            }
            set
            {
                this._start = value;
            }
        }

        public int length
        {
            get
            {
                return this._length;
            }
            set
            {
                this._length = value;
            }
        }

        public MessagingRecipientsSearchType type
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
