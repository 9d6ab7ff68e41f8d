/// <summary>
/// Fields and baseType pair for a mini profile.
/// </summary>
public class ComLinkedinVoyagerDashDecoIdentityProfileMiniProfile
{
    public Fields fields { get; set; }

    public string baseType { get; set; }
}
