/// <summary>
/// Connected-member record that carries only a type string.
/// </summary>
public class ConnectedMember
{
    public string type { get; set; }
}
