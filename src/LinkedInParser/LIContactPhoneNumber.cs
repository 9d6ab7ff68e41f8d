/*
 * One phone entry: the number and its type label, both raw strings with no parsing or format
 * check, and null when missing.
 */
using Newtonsoft.Json;

namespace LinkedInParser
{
    public class LIContactPhoneNumber
    {
        private string numberValue;

        private string typeValue;

        public string number
        {
            get { return this.numberValue; }
            set { this.numberValue = value; }
        }

        public string type
        {
            get { return this.typeValue; }
            set { this.typeValue = value; }
        }
    }
}
