/// <summary>
/// Holds the plain text of an attributed message body read from a recipients reply.
/// </summary>
public class MessagingRecipientsResultAttributedBody
{
    private string text_value;

    public string text
    {
        get
        {
            return text_value;
        }
        set
        {
            text_value = value;
        }
    }
}
