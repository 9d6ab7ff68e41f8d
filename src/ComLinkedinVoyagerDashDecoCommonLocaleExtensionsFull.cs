/// <summary>
/// Decoration record for locale extensions: Fields plus a baseType string.
/// </summary>
public class ComLinkedinVoyagerDashDecoCommonLocaleExtensionsFull
{
    public Fields fields { get; set; }

    public string baseType { get; set; }
}
