/// <summary>
/// Content of one message event: the body string, a render format string, and an attributed body
/// holding its own text, all filled from JSON by name.
/// </summary>
public class MessagingRecipientsResultEventContent
{
    private string messageBodyRenderFormat_value;

    private string body_value;

    /// <summary>
    /// Nested object, so it stays null when the reply omits attributedBody rather than defaulting
    /// to an empty body.
    /// </summary>
    private MessagingRecipientsResultAttributedBody attributedBody_value;

    public string messageBodyRenderFormat
    {
        get
        {
            return messageBodyRenderFormat_value;
        }
        set
        {
            messageBodyRenderFormat_value = value;
        }
    }

    public string body
    {
        get
        {
            return body_value;
        }
        set
        {
            body_value = value;
        }
    }

    public MessagingRecipientsResultAttributedBody attributedBody
    {
        get
        {
            return attributedBody_value;
        }
        set
        {
            attributedBody_value = value;
        }
    }
}
