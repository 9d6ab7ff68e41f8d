/// <summary>
/// Carries only a type string for the invitee of an invitation.
/// </summary>
public class TargetInvitee
{
    public string type { get; set; }
}
