/// <summary>
/// Carries only a type string for a temporary profile status.
/// </summary>
public class TempStatus
{
    public string type { get; set; }
}
