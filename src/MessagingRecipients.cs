/// <summary>
/// Wrapper whose single data property holds a MessagingRecipientsResultData read from a recipients
/// reply.
/// </summary>
public class MessagingRecipients
{
    private MessagingRecipientsResultData data_value;

    public MessagingRecipientsResultData data
    {
        get
        {
            return data_value;
        }
        set
        {
            data_value = value;
        }
    }
}
