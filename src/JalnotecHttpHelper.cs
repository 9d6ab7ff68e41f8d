/*
 * Sends HTTP requests in the browser's session. BrowserAutomation.CreateHttpSession fills gCookies
 * with the browser's cookies and UserAgent with its user agent; a helper made with new starts
 * with neither. Each request sends the cookies in gCookies, the user agent and the given headers,
 * and the cookies the server sets are kept in gCookies for the next request. A header that
 * HttpWebRequest keeps as a property (Accept, Referer, Content-Type, User-Agent) is set through
 * that property. The reply is read as text, unpacking gzip or deflate; an HTTP error status
 * throws WebException to the caller.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;

internal sealed class JalnotecHttpHelper
{
    public CookieCollection gCookies;

    public string UserAgent;

    public JalnotecHttpHelper()
    {
    }

    /// <summary>
    /// A GET of url. referer, origin and acceptLanguage are left out when empty; a non-empty
    /// referer takes the place of one given in headers.
    /// </summary>
    public string getHtmlfromUrl(Uri url, NameValueCollection headers, string referer, string origin, string acceptLanguage)
    {
        HttpWebRequest request = CreateRequest(url, headers, referer, origin, acceptLanguage);
        request.Method = "GET";
        return ReadResponse(request);
    }

    /// <summary>
    /// A POST of postData, sent as UTF-8 bytes, to url. accept and contentType are set when not
    /// empty; the other arguments are used as in getHtmlfromUrl.
    /// </summary>
    public string postFormData(Uri url, NameValueCollection headers, string referer, string accept, string origin, string contentType, string postData, string acceptLanguage)
    {
        HttpWebRequest request = CreateRequest(url, headers, referer, origin, acceptLanguage);
        request.Method = "POST";
        if (!string.IsNullOrEmpty(accept))
        {
            request.Accept = accept;
        }
        if (!string.IsNullOrEmpty(contentType))
        {
            request.ContentType = contentType;
        }
        byte[] body = Encoding.UTF8.GetBytes(postData ?? string.Empty);
        request.ContentLength = body.Length;
        using (Stream stream = request.GetRequestStream())
        {
            stream.Write(body, 0, body.Length);
        }
        return ReadResponse(request);
    }

    private HttpWebRequest CreateRequest(Uri url, NameValueCollection headers, string referer, string origin, string acceptLanguage)
    {
        HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
        request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
        request.CookieContainer = new CookieContainer();
        if (gCookies != null)
        {
            foreach (Cookie cookie in gCookies)
            {
                request.CookieContainer.Add(url, new Cookie(cookie.Name, cookie.Value));
            }
        }
        if (!string.IsNullOrEmpty(UserAgent))
        {
            request.UserAgent = UserAgent;
        }
        if (headers != null)
        {
            foreach (string name in headers.AllKeys)
            {
                string value = headers[name];
                switch (name.ToLowerInvariant())
                {
                    case "accept":
                        request.Accept = value;
                        break;
                    case "referer":
                        request.Referer = value;
                        break;
                    case "content-type":
                        request.ContentType = value;
                        break;
                    case "user-agent":
                        request.UserAgent = value;
                        break;
                    default:
                        request.Headers[name] = value;
                        break;
                }
            }
        }
        if (!string.IsNullOrEmpty(referer))
        {
            request.Referer = referer;
        }
        if (!string.IsNullOrEmpty(origin))
        {
            request.Headers["Origin"] = origin;
        }
        if (!string.IsNullOrEmpty(acceptLanguage))
        {
            request.Headers[HttpRequestHeader.AcceptLanguage] = acceptLanguage;
        }
        return request;
    }

    private string ReadResponse(HttpWebRequest request)
    {
        using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
        {
            if (gCookies == null)
            {
                gCookies = new CookieCollection();
            }
            gCookies.Add(response.Cookies);
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
