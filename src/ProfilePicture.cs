/*
 * Declares plain data classes that Newtonsoft.Json fills from the site's JSON responses (pictures,
 * leads, positions, service requests, contact info), plus field-only settings records for profile
 * searches, proposal handling and referral replies. The classes hold no logic and no shared state;
 * they only nest. For example, SalesNavElement contains SalesNavCurrentPosition and
 * ProfilePictureDisplayImage, and ProfinderRequests contains FilteredRequest. Any JSON key with no
 * matching member is dropped during deserialization. Any member whose key is missing keeps its
 * default: null for references and lists, 0 for ints, false for bools.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Web;

public class ProfilePicture
    {
        public string type { get; set; }
        public DisplayImageReference displayImageReference { get; set; }
        /// <summary>
        /// The attribute binds the JSON key "$recipeTypes", which is not a legal C# identifier, to
        /// the RecipeTypes property.
        /// </summary>
        [JsonProperty("$recipeTypes")]
        public List<string> RecipeTypes { get; set; }
        public string displayImageUrn { get; set; }
        public PhotoFilterEditInfo photoFilterEditInfo { get; set; }
        /// <summary>
        /// Type reads the JSON key "$type", while the lower-case type property reads the separate
        /// key "type". The two properties differ only in case, so each must keep its own mapping.
        /// </summary>
        [JsonProperty("$type")]
        public string Type { get; set; }
    }
public class ProfilePictureDisplayImage
    {
        public List<LIFindContactArtifact> artifacts { get; set; }
        public string rootUrl { get; set; }
    }
public class ProfilePictureVisibilitySetting
    {
        public string type { get; set; }
    }
/// <summary>
/// This settings record uses public fields rather than properties. Newtonsoft.Json still serializes
/// public fields, so it can be stored or passed as JSON like the response classes.
/// </summary>
public class ProfileSearch
    {
        public int AccountID;
        public string Name;
        public string Occupation;
        public string Location;
    }
public class ProfileSearchByURL
    {
        public int AccountID;
        public string Name;
        public string URL;
    }
public class ProfileWebsite
    {
        public string Website;
        public string Type;
    }
public class ProfileforInvitation
    {
        public int ProposalID;
        public string Title;
        public string JobType;
        public string ClientName;
        public string ClientLocation;
        public string ClientProfileURL;
    }
public class ProfinderProject
    {
        public List<ProfinderProjectInfoIncluded> included { get; set; }
    }
/// <summary>
/// One class covers every entry in the "included" array. Entries of different kinds fill only the
/// members they carry, and the rest stay null.
/// </summary>
public class ProfinderProjectInfoIncluded
    {
        public string defaultLocalizedNameWithoutCountryName { get; set; }
        public string entityUrn { get; set; }
        [JsonProperty("$recipeTypes")]
        public List<string> RecipeTypes { get; set; }
        [JsonProperty("$type")]
        public string Type { get; set; }
        public string firstName { get; set; }
        public string lastName { get; set; }
        public string serviceTrackingUrn { get; set; }
        /// <summary>
        /// Declared as object, so Newtonsoft.Json stores whatever JSON shape arrives as a JToken or
        /// primitive, and callers must inspect it before use.
        /// </summary>
        public object marketplaceProjectProposal { get; set; }
        public List<OverflowAction> overflowActions { get; set; }
        public string trackingId { get; set; }
    }
public class ProfinderRequests
    {
        public List<FilteredRequest> filteredRequests { get; set; }
        public string noActiveRequestsMessage { get; set; }
    }
public class PronounUnion
    {
        public Type type { get; set; }
    }
public class PronounVisibilitySetting
    {
        public string type { get; set; }
    }
/// <summary>
/// With MinBids left unset it is 0, and an unset StartDate is DateTime.MinValue. Code that reads
/// these settings sees those values, not null.
/// </summary>
public class ProposalsProcessing
    {
        public int AccountID;
        public string Template;
        public string ClientMessage;
        public string ConnectionRequest;
        public bool Consultation;
        public bool DontInterested;
        public int MinBids;
        public bool SendMail;
        public DateTime StartDate;
    }
public class PublicContactInfo
    {
        public List<TwitterHandle> twitterHandles { get; set; }
        [JsonProperty("$type")]
        public string Type { get; set; }
    }
public class PublicIdentifier
    {
        public string type { get; set; }
    }
public class PublicIdentifier5
    {
        public SourceUrns sourceUrns { get; set; }
    }
public class PublicProfilePictureVisibilitySetting
    {
        public string type { get; set; }
    }
/// <summary>
/// Newtonsoft.Json matches property names case-insensitively by default, so these PascalCase
/// properties can also bind camelCase keys.
/// </summary>
public class ReferFriendResponse
    {
        public bool IsInvited { get; set; }
        public string Heading { get; set; }
        public string Message { get; set; }
    }
public class Request
    {
        public string dataUrl { get; set; }
        public Requester requester { get; set; }
        /// <summary>
        /// The timestamp is kept as raw text; nothing here parses it into a DateTime.
        /// </summary>
        public string createdAt { get; set; }
        public string rfpStatus { get; set; }
        public Service service { get; set; }
        /// <summary>
        /// A JSON null in this key fails conversion to a non-nullable int, while a missing key
        /// simply leaves 0.
        /// </summary>
        public int responseCount { get; set; }
        public object id { get; set; }
        public Place place { get; set; }
        public string url { get; set; }
        public string status { get; set; }
    }
public class Requester
    {
        public PictureVectorImage pictureVectorImage { get; set; }
        public string headline { get; set; }
    }
public class RequireReferral
    {
        public string type { get; set; }
    }
public class RootUrl
    {
        public string type { get; set; }
    }
public class SalesNavAjaxPageObject
    {
        public string request { get; set; }
        public int status { get; set; }
        /// <summary>
        /// The response body is kept as a single string, so any JSON inside it is not parsed by
        /// this class and needs its own deserialization step.
        /// </summary>
        public string body { get; set; }
        public string method { get; set; }
    }
public class SalesNavCurrentPosition
    {
        public TenureAtPosition tenureAtPosition { get; set; }
        public string companyName { get; set; }
        public string title { get; set; }
        public string companyUrn { get; set; }
        public int posId { get; set; }
        public bool current { get; set; }
        public TenureAtCompany tenureAtCompany { get; set; }
        public StartedOn startedOn { get; set; }
    }
/// <summary>
/// The bool flags here (saved, viewed, pendingInvitation, premium) read as false when their keys
/// are absent, which looks the same as an explicit false.
/// </summary>
public class SalesNavElement
    {
        public string lastName { get; set; }
        public bool memorialized { get; set; }
        public string objectUrn { get; set; }
        public string geoRegion { get; set; }
        public bool saved { get; set; }
        public bool openLink { get; set; }
        public bool premium { get; set; }
        public List<SalesNavCurrentPosition> currentPositions { get; set; }
        public string entityUrn { get; set; }
        public bool viewed { get; set; }
        public ProfilePictureDisplayImage profilePictureDisplayImage { get; set; }
        public string trackingId { get; set; }
        public bool pendingInvitation { get; set; }
        public string degree { get; set; }
        public string fullName { get; set; }
        public int listCount { get; set; }
        public string firstName { get; set; }
        public List<FacePile> facePiles { get; set; }
        public SharedConnectionsHighlight sharedConnectionsHighlight { get; set; }
        public List<PastPosition> pastPositions { get; set; }
    }
