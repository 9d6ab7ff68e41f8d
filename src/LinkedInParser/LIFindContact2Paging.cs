/*
 * Paging block of the second search reply: count and start as integers, plus an untyped links
 * list.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace LinkedInParser
{
    public class LIFindContact2Paging
    {
        /// <summary>
        /// Both ints are 0 when their key is absent, so absence and a real 0 look the same; a JSON
        /// null for either makes Json.NET throw.
        /// </summary>
        private int countValue;

        private int startValue;

        private List<object> linksValue;

        public int count
        {
            get { return this.countValue; }
            set { this.countValue = value; }
        }

        public int start
        {
            get { return this.startValue; }
            set { this.startValue = value; }
        }

        public List<object> links
        {
            get { return this.linksValue; }
            set { this.linksValue = value; }
        }
    }
}
