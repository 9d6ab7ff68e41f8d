/*
 * Carries the paging block of a recipients result: a start position, a count and a list of links,
 * all settable with no checks.
 */
namespace KeyProcessor
{
    public class MessagingRecipientsResultPaging
    {
        /// <summary>
        /// count and start are plain ints, so a missing key reads as 0 and cannot be told apart
        /// from a real 0. Negative values are stored as given.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _count;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _start;
        /// <summary>
        /// links is a List&lt;object&gt; and is null when absent. Each entry is whatever the
        /// deserializer makes of its JSON form.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Collections.Generic.List<object> _links;

        public MessagingRecipientsResultPaging()
        {
        }

        public int count
        {
            get
            {
                return this._count;
            }
            set
            {
                this._count = value;
            }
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

        public System.Collections.Generic.List<object> links
        {
            get
            {
                return this._links;
            }
            set
            {
                this._links = value;
            }
        }
    }
}
