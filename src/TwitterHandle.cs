/// <summary>
/// Holds a handle name and its credential identifier as strings.
/// </summary>
public class TwitterHandle
{
    public string name { get; set; }
    public string credentialId { get; set; }
}
