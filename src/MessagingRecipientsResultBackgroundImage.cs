/*
 * Image description with a root URL and a list of MessagingRecipientsSearchArtifact entries, bound
 * by name from the JSON.
 */
using System.Collections.Generic;

public class MessagingRecipientsResultBackgroundImage
{
    /// <summary>
    /// Null when the JSON has no artifacts member, since nothing initializes it.
    /// </summary>
    private List<MessagingRecipientsSearchArtifact> artifacts_value;

    private string rootUrl_value;

    public List<MessagingRecipientsSearchArtifact> artifacts
    {
        get
        {
            return artifacts_value;
        }
        set
        {
            artifacts_value = value;
        }
    }

    public string rootUrl
    {
        get
        {
            return rootUrl_value;
        }
        set
        {
            rootUrl_value = value;
        }
    }
}
