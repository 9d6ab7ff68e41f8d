/// <summary>
/// Fields and baseType pair for a profile marked with IweWarned.
/// </summary>
public class ComLinkedinVoyagerDashDecoRelationshipsProfileWithIweWarned
{
    public Fields fields { get; set; }

    public string baseType { get; set; }
}
