/*
 * Names the decompiled files use for classes that stand in the project under another name or namespace.
 */
global using LinkedInParser;
global using KeyProcessor;
global using Profile = TblContacts;
global using ProfileRecord = TblSalesNavigatorProfiles;
global using AccountRecord = TblSalesNavigatorSearchURLs;
