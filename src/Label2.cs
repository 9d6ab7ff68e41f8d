/// <summary>
/// Holds the type string of the x coordinate; Fields reads it under the key "x".
/// </summary>
public class Label2
{
    public string type { get; set; }
}
