/*
 * Recipient response data: an entity URN, paging and a list of element strings.
 */
using System.Collections.Generic;

public class LIInMailRecipientData
{
    public string entityUrn { get; set; }
    public Paging paging { get; set; }
    /// <summary>
    /// Json.NET matches property names case-insensitively by default, so a lowercase "elements" key
    /// still fills this list.
    /// </summary>
    public List<string> Elements { get; set; }
}
