/// <summary>
/// Wraps one Type descriptor for a status expiry union value.
/// </summary>
public class TempStatusExpiredAtUnion
{
    public Type type { get; set; }
}
