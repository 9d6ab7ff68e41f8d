/// <summary>
/// Decoration record for the no-connection case: Fields plus a baseType string.
/// </summary>
public class ComLinkedinVoyagerDashDecoRelationshipsNoConnection
{
    public Fields fields { get; set; }

    public string baseType { get; set; }
}
