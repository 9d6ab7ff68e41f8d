/// <summary>
/// Describes one image rendition in a recipients reply: pixel width and height, a URL path segment
/// for the file, and an expiry value, each a plain property.
/// </summary>
public class MessagingRecipientsResultArtifact
{
    private int width_value;

    private string fileIdentifyingUrlPathSegment_value;

    /// <summary>
    /// Held as object so that a null, number or string expiry in the JSON binds without a type
    /// conversion failing.
    /// </summary>
    private object expiresAt_value;

    private int height_value;

    public int width
    {
        get
        {
            return width_value;
        }
        set
        {
            width_value = value;
        }
    }

    public string fileIdentifyingUrlPathSegment
    {
        get
        {
            return fileIdentifyingUrlPathSegment_value;
        }
        set
        {
            fileIdentifyingUrlPathSegment_value = value;
        }
    }

    public object expiresAt
    {
        get
        {
            return expiresAt_value;
        }
        set
        {
            expiresAt_value = value;
        }
    }

    public int height
    {
        get
        {
            return height_value;
        }
        set
        {
            height_value = value;
        }
    }
}
