/// <summary>
/// Holds a type string for the messaging seen-receipts setting in JSON.
/// </summary>
public class MessagingSeenReceipts
{
    public string type { get; set; }
}
