/// <summary>
/// Same shape for an invitation: a Fields object plus a baseType string.
/// </summary>
public class ComLinkedinVoyagerDashDecoRelationshipsInvitation
{
    public Fields fields { get; set; }

    public string baseType { get; set; }
}
