/*
 * Where fetchContactinformation gets a profile's contact details, compared as a number with
 * ApplicationSettings.ProfileDetailsFetchType. The members are numbered from 0 in the order that
 * method tests them, so the default setting of 1 is Linkedin, the only source that needs no API
 * key or login of its own.
 */
public enum ProfileDetailsFetchTypes
{
    Signalhire = 0,
    Linkedin = 1,
    GetProspects = 2
}
