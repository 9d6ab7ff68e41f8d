/// <summary>
/// Pairs a phone number string with a Type label, both held as public fields.
/// </summary>
public class ProfilePhone
{
    public string Phone;

    public string Type;

    public ProfilePhone()
    {
    }
}
