/// <summary>
/// Holds the type string of the y coordinate; Fields reads it under the key "y".
/// </summary>
public class Caption
{
    public string type { get; set; }
}
