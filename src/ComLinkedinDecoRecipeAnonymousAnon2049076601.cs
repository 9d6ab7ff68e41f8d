/// <summary>
/// Fields and baseType pair for an anonymous recipe.
/// </summary>
public class ComLinkedinDecoRecipeAnonymousAnon2049076601
{
    public Fields fields { get; set; }

    public string baseType { get; set; }
}
