/// <summary>
/// Pairs an IM handle string with a Type label, both held as public fields.
/// </summary>
public class ProfileIM
{
    public string IM;

    public string Type;

    public ProfileIM()
    {
    }
}
