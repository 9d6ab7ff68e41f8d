/// <summary>
/// Same shape as MessagingRecipients: one data property holding the parsed
/// MessagingRecipientsResultData.
/// </summary>
public class MessagingRecipientsResult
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
