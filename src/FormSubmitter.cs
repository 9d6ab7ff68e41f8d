/*
 * Reports a user name, app version and machine string to the remote service as a form post, and
 * returns whether the post completed.
 */
using System;
using System.Collections.Specialized;
using System.Net;
using System.Text;

internal sealed class FormSubmitter
{
    /// <summary>
    /// Returns false when Username fails AppController.HasRegexMatch, or on any exception such as a
    /// network or HTTP error. The response body is read but never checked.
    /// </summary>
    public static bool PostForm(string Username, string AccountName, string AppVersion, string ThisMachine, bool IsPermanent)
    {
        try
        {
            if (AppController.HasRegexMatch(Username) == false)
                return false;

            using (WebClient client = new WebClient())
            {
                client.Headers.Clear();
                client.Encoding = System.Text.Encoding.UTF8;
                var values = new NameValueCollection
                {
                    { "Username", Username },
                    { "AppVersion", AppVersion},
                    { "ThisMachine", ThisMachine}
                };

                var response = client.UploadValues(AppController.ServiceUrl + "TShirt/uploadUsedLicense", values);

                var responseString = Encoding.UTF8.GetString(response);
                return true;
            }
        }
        catch (Exception)
        {
            return false;
        }
    }
}
