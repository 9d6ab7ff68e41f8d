/// <summary>
/// Fields and baseType pair for an anonymous recipe.
/// </summary>
public class ComLinkedinDecoRecipeAnonymousAnon918376989
{
    public Fields fields { get; set; }

    public string baseType { get; set; }
}
