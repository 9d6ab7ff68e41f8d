/// <summary>
/// Decoration record for an anonymous recipe, holding a Fields object and its baseType name.
/// </summary>
public class ComLinkedinDecoRecipeAnonymousAnon1031101697
{
    public Fields fields { get; set; }

    public string baseType { get; set; }
}
