/// <summary>
/// Holds the Fields and baseType pair used for this member relationship record.
/// </summary>
public class ComLinkedinVoyagerDashDecoRelationshipsMemberRelationshipV2ForInjection
{
    public Fields fields { get; set; }

    public string baseType { get; set; }
}
