/// <summary>
/// Holds a type string for the messaging typing-indicators setting in JSON.
/// </summary>
public class MessagingTypingIndicators
{
    public string type { get; set; }
}
