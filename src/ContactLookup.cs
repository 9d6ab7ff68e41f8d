/*
 * Stand-in for the client of the outside contact-lookup service that fetchContactinformation asks
 * first. The service's address is in no file of the project, so nothing can be asked: FetchContact
 * finds no contact for any profile and UpdateAPIRecord updates no record, and the caller goes on
 * with its own fallbacks.
 */
using LinkedInParser;

internal sealed class ContactLookup
{
    public static LIContactInfo FetchContact(string profileId)
    {
        return null;
    }

    public static bool UpdateAPIRecord(string profileId)
    {
        return false;
    }
}
