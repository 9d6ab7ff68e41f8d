/*
 * Top-level connections summary reply: a typed data block plus an included array of untyped
 * objects, so each entry holds whatever JSON token the reply carries.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace LinkedInParser
{
    public class LIConnectionsSummary
    {
        private LIConnectionsData dataValue;

        private List<object> includedValue;

        public LIConnectionsData data
        {
            get { return this.dataValue; }
            set { this.dataValue = value; }
        }

        public List<object> included
        {
            get { return this.includedValue; }
            set { this.includedValue = value; }
        }
    }
}
