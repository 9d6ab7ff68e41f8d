/// <summary>
/// Fields and baseType pair for an anonymous recipe.
/// </summary>
public class ComLinkedinDecoRecipeAnonymousAnon1745422644
{
    public Fields fields { get; set; }

    public string baseType { get; set; }
}
