/*
 * Second form of a contact search reply, in which results sit directly in elements next to
 * metadata and paging, with no data block. Only deserialization fills these three, so any of them
 * is null when the reply lacks its key.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace LinkedInParser
{
    public class LIFindContact2
    {
        private LIFindContact2Metadata metadataValue;

        private List<LIFindContact2Element> elementsValue;

        private LIFindContact2Paging pagingValue;

        public LIFindContact2Metadata metadata
        {
            get { return this.metadataValue; }
            set { this.metadataValue = value; }
        }

        public List<LIFindContact2Element> elements
        {
            get { return this.elementsValue; }
            set { this.elementsValue = value; }
        }

        public LIFindContact2Paging paging
        {
            get { return this.pagingValue; }
            set { this.pagingValue = value; }
        }
    }
}
