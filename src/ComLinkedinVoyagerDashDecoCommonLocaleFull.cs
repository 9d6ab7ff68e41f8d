/// <summary>
/// Decoration record for a full locale: Fields plus a baseType string.
/// </summary>
public class ComLinkedinVoyagerDashDecoCommonLocaleFull
{
    public Fields fields { get; set; }

    public string baseType { get; set; }
}
