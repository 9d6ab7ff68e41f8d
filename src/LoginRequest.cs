/// <summary>
/// Public fields AccountID and AutoLogin, defaulting to 0 and false.
/// </summary>
public class LoginRequest
{
    public int AccountID;
    public bool AutoLogin;
}
