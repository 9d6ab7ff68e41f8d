/// <summary>
/// Decoration record for a two-dimensional coordinate: Fields plus a baseType string.
/// </summary>
public class ComLinkedinVoyagerDashDecoCommonCoordinate2DFull
{
    public Fields fields { get; set; }

    public string baseType { get; set; }
}
