/// <summary>
/// Describes a type by its union, map, array or plain type name.
/// </summary>
public class Type
{
    public Union union { get; set; }
    public string map { get; set; }
    public string array { get; set; }
    public string type { get; set; }
}
