/// <summary>
/// Holds a single integer count of credits.
/// </summary>
public class CreditsRequest
{
    public int credits { get; set; }
}
