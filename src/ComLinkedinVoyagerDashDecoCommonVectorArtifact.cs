/// <summary>
/// Decoration record for one vector image artifact: Fields plus a baseType string.
/// </summary>
public class ComLinkedinVoyagerDashDecoCommonVectorArtifact
{
    public Fields fields { get; set; }

    public string baseType { get; set; }
}
