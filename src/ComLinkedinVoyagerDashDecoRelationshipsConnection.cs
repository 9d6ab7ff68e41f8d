/// <summary>
/// Decoration record for a connection, holding a Fields object and its baseType name.
/// </summary>
public class ComLinkedinVoyagerDashDecoRelationshipsConnection
{
    public Fields fields { get; set; }

    public string baseType { get; set; }
}
