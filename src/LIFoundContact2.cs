/*
 * Holds one found contact's email address, entity URN, connection time and Twitter handles.
 */
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using static System.Net.WebRequestMethods;

public class LIFoundContact2
{
    /// <summary>
    /// Starting with an empty list lets callers add handles without first checking for null.
    /// </summary>
    public LIFoundContact2()
    {
        twitterHandles = new List<TwitterHandle>();
    }
    public string emailAddress { get; set; }
    public string entityUrn { get; set; }
    public string connectedAt { get; set; }
    public List<TwitterHandle> twitterHandles { get; set; }
}
