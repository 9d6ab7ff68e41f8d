/*
 * Two JSON data classes with field-backed properties. Action2 holds only a legacy auth token.
 * Action3 adds a request URL and two nullable flags, where null means the value was absent or null
 * in the input rather than false.
 */
using Newtonsoft.Json;

public class Action2
{

    private LegacyAuthToken legacyAuthTokenField;

    public LegacyAuthToken legacyAuthToken
    {
        get
        {
            return this.legacyAuthTokenField;
        }
        set
        {
            this.legacyAuthTokenField = value;
        }
    }
}

public class Action3
{

    private string requestUrlField;

    /// <summary>
    /// Typed as LegacyAuthToken2, not the LegacyAuthToken used by Action2, so the two token shapes
    /// stay separate.
    /// </summary>
    private LegacyAuthToken2 legacyAuthTokenField;

    private bool? upsellField;

    private bool? recipientOpenLinkField;

    public string requestUrl
    {
        get
        {
            return this.requestUrlField;
        }
        set
        {
            this.requestUrlField = value;
        }
    }

    public LegacyAuthToken2 legacyAuthToken
    {
        get
        {
            return this.legacyAuthTokenField;
        }
        set
        {
            this.legacyAuthTokenField = value;
        }
    }

    public bool? upsell
    {
        get
        {
            return this.upsellField;
        }
        set
        {
            this.upsellField = value;
        }
    }

    public bool? recipientOpenLink
    {
        get
        {
            return this.recipientOpenLinkField;
        }
        set
        {
            this.recipientOpenLinkField = value;
        }
    }
}
