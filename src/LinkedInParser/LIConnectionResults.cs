/*
 * Top-level shape of a connection list reply: Json.NET binds the data object and the included
 * array by key name and leaves either one null when the reply omits it.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace LinkedInParser
{
    public class LIConnectionResults
    {
        private LIConnectionData dataValue;

        private List<LIConnectionIncluded> includedValue;

        public LIConnectionData data
        {
            get { return this.dataValue; }
            set { this.dataValue = value; }
        }

        public List<LIConnectionIncluded> included
        {
            get { return this.includedValue; }
            set { this.includedValue = value; }
        }
    }
}
