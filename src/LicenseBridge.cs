/*
 * Static wrappers pass their arguments unchanged and in the same order to LicenseService and
 * return its responses as they come, alongside a process-wide string cache with a getter and
 * setter. No method adds caching, retries or error handling, so exceptions from the service reach
 * the caller.
 */
using System.Web;
using System.Diagnostics;
using System.Collections.Concurrent;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization.Json;
using System.Data.SQLite;
using System.Net.Http;
using System.Net.Sockets;
using System.Management;
using System.Security.Cryptography;
using System.Security.Authentication;
using Google.Apis.Sheets.v4;
using Google.Apis.Sheets.v4.Data;
using Google.Apis.Services;
using Google.Apis.Auth.OAuth2;
using System.Data.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal sealed class LicenseBridge
{
    /// <summary>
    /// Hidden from debugger variable windows; null until SetCachedValue is called, and read by none
    /// of the service wrappers.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private static string cachedValue;


    public static string GetCachedValue()
    {
        return LicenseBridge.cachedValue;
    }

    public static void SetCachedValue(string value)
    {
        cachedValue = value;
    }

    /// <summary>
    /// Returns the text from LicenseService.FetchRemoteText; nothing is read from the local
    /// settings or the cache.
    /// </summary>
    public static string GetStoredKey()
    {

        string text = LicenseService.FetchRemoteText();
        return text;
    }

    public static ValidationResponse ValidateKey(string key)
    {
        var _ = LicenseService.ValidateLicense(key);
        return _;
    }

    public static DemoKeyResponse RequestDemoKey(string first, string second)
    {
        var _ = LicenseService.RequestDemoKey(first, second);
        return _;
    }

    public static GetPriceResponse GetPrice(string product, int first, int second, string extra)
    {
        var _ = LicenseService.RequestPrice(product, first, second, extra);
        return _;
    }

    public static ReferFriendResponse ReferFriend(string first, string second, string third, string fourth)
    {
        var _ = LicenseService.SubmitReferral(first, second, third, fourth);
        return _;
    }

}
