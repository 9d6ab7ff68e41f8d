/// <summary>
/// Decoration record for a locale: Fields plus a baseType string.
/// </summary>
public class ComLinkedinVoyagerDashDecoCommonLocale
{
    public Fields fields { get; set; }

    public string baseType { get; set; }
}
