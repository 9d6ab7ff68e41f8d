/// <summary>
/// Holds request and session identifiers used for tracking in JSON answers.
/// </summary>
public class Tracking
{
    public string requestId { get; set; }
    public string sessionId { get; set; }
}
