/*
 * Pass-through layer: each license call forwards its arguments unchanged to the matching
 * LicenseBridge method and returns that result as is, adding no checks, caching or error handling.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime;

internal sealed class LicenseFacade
{
    /// <summary>
    /// Public and static, so any code in the process can read or replace it.
    /// </summary>
    public static string sharedToken;

    public static string GetToken()
    {
        string token = LicenseBridge.GetStoredKey();
        return token;
    }

    public static ValidationResponse ValidateKey(string key)
    {
        ValidationResponse response = LicenseBridge.ValidateKey(key);
        return response;
    }

    public static DemoKeyResponse RequestDemoKey(string first, string second)
    {
        DemoKeyResponse response = LicenseBridge.RequestDemoKey(first, second);
        return response;
    }

    public static GetPriceResponse GetPrice(string first, int second, int third, string fourth)
    {
        GetPriceResponse response = LicenseBridge.GetPrice(first, second, third, fourth);
        return response;
    }

    public static ReferFriendResponse ReferFriend(string first, string second, string third, string fourth)
    {
        ReferFriendResponse response = LicenseBridge.ReferFriend(first, second, third, fourth);
        return response;
    }

    /// <summary>
    /// List&lt;string&gt;.Contains compares with ordinal, case-sensitive string equality. A null
    /// list throws, and a null value matches a null entry.
    /// </summary>
    public static bool ContainsValue(List<string> values, string value)
    {
        bool found = values.Contains(value);
        return found;
    }
}
