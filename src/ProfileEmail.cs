/// <summary>
/// Pairs an email address with a Type label, both held as plain public fields.
/// </summary>
public class ProfileEmail
{
    public string Email;

    public string Type;

    public ProfileEmail()
    {
    }
}
