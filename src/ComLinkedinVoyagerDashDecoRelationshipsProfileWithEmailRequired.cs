/// <summary>
/// Fields and baseType pair for a profile where an email is required.
/// </summary>
public class ComLinkedinVoyagerDashDecoRelationshipsProfileWithEmailRequired
{
    public Fields fields { get; set; }

    public string baseType { get; set; }
}
