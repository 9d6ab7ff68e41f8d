/*
 * Top-level shape of a contact search reply: the data block with result elements and paging, plus
 * an included list of profile records, each bound by key name and null when absent.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace LinkedInParser
{
    public class LIFindContact
    {
        private LIFindContactData dataValue;

        private List<LIFindContactIncluded> includedValue;

        public LIFindContactData data
        {
            get { return this.dataValue; }
            set { this.dataValue = value; }
        }

        public List<LIFindContactIncluded> included
        {
            get { return this.includedValue; }
            set { this.includedValue = value; }
        }
    }
}
