/*
 * Contact details reply holding a list of Contact entries; the list is null unless the reply
 * carries contacts.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace LinkedInParser
{
    public class LIContactInfo
    {
        private List<Contact> contactsValue;

        public List<Contact> contacts
        {
            get { return this.contactsValue; }
            set { this.contactsValue = value; }
        }
    }
}
