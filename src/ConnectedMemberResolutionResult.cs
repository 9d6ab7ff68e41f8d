/// <summary>
/// Type string plus the resolvedFrom value for a resolved connected member.
/// </summary>
public class ConnectedMemberResolutionResult
{
    public string type { get; set; }

    public string resolvedFrom { get; set; }
}
