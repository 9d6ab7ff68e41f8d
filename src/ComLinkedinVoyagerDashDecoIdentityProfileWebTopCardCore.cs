/// <summary>
/// Fields and baseType pair for the core of a profile top card.
/// </summary>
public class ComLinkedinVoyagerDashDecoIdentityProfileWebTopCardCore
{
    public Fields fields { get; set; }

    public string baseType { get; set; }
}
