/// <summary>
/// Body of a ValueRoot: the types section, whose dotted type-name keys Types binds one by one.
/// </summary>
public class value
{
    public Types types { get; set; }
}
