/// <summary>
/// Carries a user name and password as public fields for logging in.
/// </summary>
public class TestLoginRequest
{
    public string UserName;
    public string Password;
}
