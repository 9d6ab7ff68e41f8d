/*
 * One contact-info record: birth date, address, Twitter handles, phone numbers, IM handles, email,
 * entity URN, connection time and websites.
 */
using System.Collections.Generic;

public class Data
{
    /// <summary>
    /// The four lists start out empty, so they are not null when a payload leaves them out.
    /// </summary>
    public Data()
    {
        this.twitterHandles = new List<TwitterHandle>();
        this.phoneNumbers = new List<LIContactPhoneNumber>();
        this.ims = new List<LIContactIm>();
        this.websites = new List<LIFoundWebsite>();
    }

    public BirthDateOn birthDateOn { get; set; }

    public object address { get; set; }

    public List<TwitterHandle> twitterHandles { get; set; }

    public List<LIContactPhoneNumber> phoneNumbers { get; set; }

    public List<LIContactIm> ims { get; set; }

    public string emailAddress { get; set; }

    public string entityUrn { get; set; }

    public string connectedAt { get; set; }

    public List<LIFoundWebsite> websites { get; set; }
}
