/// <summary>
/// Fields and baseType pair for an anonymous recipe.
/// </summary>
public class ComLinkedinDecoRecipeAnonymousAnon1052602939
{
    public Fields fields { get; set; }

    public string baseType { get; set; }
}
