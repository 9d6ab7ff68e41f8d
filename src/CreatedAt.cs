/// <summary>
/// CreatedAt record that holds only a type string.
/// </summary>
public class CreatedAt
{
    public string type { get; set; }
}
