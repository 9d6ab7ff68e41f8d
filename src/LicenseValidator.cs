/*
 * Checks a license key against a remote service and falls back to a locally cached answer when the
 * request fails. ValidateLicense posts the encrypted stored key and the encrypted license key as
 * form fields, caches the raw reply in VariableStore under the license key, and parses it as a
 * boolean. On any exception it logs the error and tries the cached reply; failing that, it returns
 * true only when the exception message contains a looked-up text.
 */
using System;
using System.Collections.Specialized;
using System.Net;
using System.Text;

internal sealed class LicenseValidator
{
    public static bool ValidateLicense(string licenseKey)
    {
        using (WebClient webClient = new WebClient())
        {
            bool result;
            try
            {
                // A null or empty key skips the request and logging and falls through to return
                // false.
                if (!string.IsNullOrEmpty(licenseKey))
                {
                    // These are process-wide settings, so they also affect later
                    // ServicePointManager connections.
                    ServicePointManager.Expect100Continue = true;
                    ServicePointManager.SecurityProtocol = (SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12);
                    AppController.ServiceUrl = LicenseFacade.GetToken();
                    string key = AppController.ReadStoredKey();
                    webClient.Headers.Clear();
                    webClient.Encoding = Encoding.UTF8;
                    NameValueCollection nameValueCollection = new NameValueCollection();
                    nameValueCollection.Add(StringTable.Lookup(-61947780), CryptoHelper.Encrypt(key));
                    nameValueCollection.Add(StringTable.Lookup(-61949624), CryptoHelper.Encrypt(licenseKey));
                    string response = Encoding.UTF8.GetString(webClient.UploadValues(AppController.ServiceUrl + StringTable.Lookup(-61949571), nameValueCollection));
                    // The reply is cached before parsing, so a reply other than "true" or "false"
                    // is still stored, then throws into the fallback.
                    VariableStore.UpsertVariable(licenseKey, response);
                    result = bool.Parse(response);
                    return result;
                }
            }
            catch (Exception ex)
            {
                new ErrorLogger(ex, string.Empty);
                try
                {
                    licenseKey = VariableStore.GetVariableByName(licenseKey).Value;
                    if (!string.IsNullOrEmpty(licenseKey))
                    {
                        result = bool.Parse(licenseKey);
                        return result;
                    }
                }
                catch (Exception)
                {
                }
                if (ex.Message.Contains(StringTable.Lookup(-61949670)))
                {
                    result = true;
                    return result;
                }
            }
        }
        return false;
    }
}
