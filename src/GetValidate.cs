/*
 * Exposes static entry points for the licence check, demo-key request, price lookup and friend
 * referral. Each one forwards its arguments unchanged to Common and returns Common's response
 * object as is, keeping no state of its own.
 */
using KeyProcessor;

public class GetValidate
{
    /// <summary>
    /// This is only a holder; none of the methods here read it.
    /// </summary>
    public static string ExtraPermissions { get; set; }

    public static string GetAPIServer()
    {
        return Common.GetAPIServer();
    }


    public static ValidationResponse IsValid(string dbActivatiionKey = "")
    {
        return Common.IsValid(dbActivatiionKey);
    }

    public static DemoKeyResponse RequestDemo(string Name, string Email)
    {
        return Common.RequestDemo(Name, Email);
    }
    public static GetPriceResponse GetPrice(string dbActivatiionKey, int Duration, int DurationType, string PromoCode)
    {
        return Common.GetPrice(dbActivatiionKey, Duration, DurationType, PromoCode);
    }
    public static ReferFriendResponse ReferFriend(string dbActivatiionKey, string FriendEmail, string Subject,string Message)
    {
        return Common.ReferFriend(dbActivatiionKey, FriendEmail, Subject, Message);
    }
}
