/*
 * Top-level shape of recipient search results: an entity URN, a list of
 * MessagingRecipientsSearchElement hits and a paging block.
 */
namespace KeyProcessor
{
    public class MessagingRecipientsSearchData
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _entityUrn;
        /// <summary>
        /// elements is null rather than empty when the key is missing, so a search with no hits can
        /// yield either null or an empty list, depending on the JSON.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Collections.Generic.List<MessagingRecipientsSearchElement> _elements;
        /// <summary>
        /// paging is typed Paging, not MessagingRecipientsResultPaging, so search results and inbox
        /// results keep their paging data in different classes.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Paging _paging;

        public MessagingRecipientsSearchData()
        {
        }

        public string entityUrn
        {
            get
            {
                return this._entityUrn;
            }
            set
            {
                this._entityUrn = value;
            }
        }

        public System.Collections.Generic.List<MessagingRecipientsSearchElement> elements
        {
            get
            {
                return this._elements;
            }
            set
            {
                this._elements = value;
            }
        }

        public Paging paging
        {
            get
            {
                return this._paging;
            }
            set
            {
                this._paging = value;
            }
        }
    }
}
