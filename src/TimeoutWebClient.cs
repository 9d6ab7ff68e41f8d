/*
 * A WebClient that gives every request a timeout in milliseconds, 60000 by default.
 */
using System;
using System.Net;

internal sealed class TimeoutWebClient : WebClient
{
    private int _timeout;

    public TimeoutWebClient()
        : this(60000)
    {
    }

    public TimeoutWebClient(int timeout)
    {
        SetTimeout(timeout);
    }

    public int GetTimeout()
    {
        return _timeout;
    }

    public void SetTimeout(int timeout)
    {
        _timeout = timeout;
    }

    protected override WebRequest GetWebRequest(Uri address)
    {
        var request = base.GetWebRequest(address);
        // A null request passes through unchanged. SetTimeout affects only requests created after
        // it is called.
        if (request != null)
        {
            request.Timeout = GetTimeout();
        }

        return request;
    }
}
