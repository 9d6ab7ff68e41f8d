/*
 * Exposes static entry points for the licence check, demo-key request, price lookup and friend
 * referral. Each one forwards its arguments unchanged to LicenseService and returns its response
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
        return LicenseService.FetchRemoteText();
    }


    public static ValidationResponse IsValid(string dbActivatiionKey = "")
    {
        return LicenseService.ValidateLicense(dbActivatiionKey);
    }

    public static DemoKeyResponse RequestDemo(string Name, string Email)
    {
        return LicenseService.RequestDemoKey(Name, Email);
    }
    public static GetPriceResponse GetPrice(string dbActivatiionKey, int Duration, int DurationType, string PromoCode)
    {
        return LicenseService.RequestPrice(dbActivatiionKey, Duration, DurationType, PromoCode);
    }
    public static ReferFriendResponse ReferFriend(string dbActivatiionKey, string FriendEmail, string Subject,string Message)
    {
        return LicenseService.SubmitReferral(dbActivatiionKey, FriendEmail, Subject, Message);
    }
}
