/// <summary>
/// Records an invitee's resolved type and the value it was resolved from.
/// </summary>
public class TargetInviteeResolutionResult
{
    public string type { get; set; }
    public string resolvedFrom { get; set; }
}
