/// <summary>
/// One outgoing message record holding the sender account, recipient, text, email mode and send
/// status; the constructor starts MethodName as empty, never null.
/// </summary>
public class SalesNavMessaging
{
    public int AccountID;
    public string AccountName;
    public bool EmailMode;
    public string Name;
    public string Message;
    public string ProfileURL;
    public string Sent;
    public string Email;
    public string MethodName;

    public SalesNavMessaging()
    {
        this.MethodName = string.Empty;
    }
}
