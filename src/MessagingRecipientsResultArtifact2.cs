/// <summary>
/// Mirrors MessagingRecipientsResultArtifact field for field, with width, height, a file path
/// segment and an expiry, but as a distinct type.
/// </summary>
public class MessagingRecipientsResultArtifact2
{
    /// <summary>
    /// Stays 0 when the JSON omits width.
    /// </summary>
    private int width_value;

    private string fileIdentifyingUrlPathSegment_value;

    /// <summary>
    /// Object typing lets any JSON value here, including null, bind without conversion.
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
