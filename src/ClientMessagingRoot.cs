/// <summary>
/// What getClientReceiverDetails gathers from a project reply for messaging its client: the
/// conversation and messaging ids, the client's first and last name, and the project number.
/// Members it finds nothing for stay null.
/// </summary>
public class ClientMessagingRoot
{
    public string ConversationID { get; set; }
    public string MessagingID { get; set; }
    public string ProfileFirstName { get; set; }
    public string ProfileLastName { get; set; }
    public string ProjectNumber { get; set; }
}
