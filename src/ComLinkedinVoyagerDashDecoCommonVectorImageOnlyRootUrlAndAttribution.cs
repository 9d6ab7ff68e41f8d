/// <summary>
/// Decoration record for a vector image reduced to its root URL and attribution: Fields plus a baseType string.
/// </summary>
public class ComLinkedinVoyagerDashDecoCommonVectorImageOnlyRootUrlAndAttribution
{
    public Fields fields { get; set; }

    public string baseType { get; set; }
}
