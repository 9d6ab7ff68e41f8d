/// <summary>
/// Decoration record for a date: Fields plus a baseType string.
/// </summary>
public class ComLinkedinVoyagerDashDecoCommonDate
{
    public Fields fields { get; set; }

    public string baseType { get; set; }
}
