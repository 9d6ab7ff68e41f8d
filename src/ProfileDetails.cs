/// <summary>
/// Gathers one person's contact details into public fields: area, address, birthday and connection
/// text as strings, plus lists of emails, websites, phones and IMs.
/// </summary>
public class ProfileDetails
{
    public string Area;

    public string Address;

    public string Birthday;

    public string Connected;

    public System.Collections.Generic.List<ProfileEmail> ProfileEmails;

    public System.Collections.Generic.List<ProfileWebsite> ProfileWebsites;

    public System.Collections.Generic.List<ProfilePhone> ProfilePhones;

    public System.Collections.Generic.List<ProfileIM> ProfileIMs;

    /// <summary>
    /// Creates all four lists, so callers can Add entries without null checks; the string fields
    /// stay null until set.
    /// </summary>
    public ProfileDetails()
    {
        ProfileEmails = new System.Collections.Generic.List<ProfileEmail>();
        ProfileWebsites = new System.Collections.Generic.List<ProfileWebsite>();
        ProfilePhones = new System.Collections.Generic.List<ProfilePhone>();
        ProfileIMs = new System.Collections.Generic.List<ProfileIM>();
    }
}
