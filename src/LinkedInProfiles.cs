/*
 * Plain data classes that Newtonsoft.Json fills from the site's JSON replies; they hold no logic
 * and share no state. Each root object pairs a data part with an included list. The profile and
 * message-setting roots wrap one record each. The search root holds metadata, paging and elements,
 * and each element's Results are plain strings, while the full person entries arrive in the
 * separate included list. Attributes map JSON keys that cannot be C# names, such as ones starting
 * with a star or a dollar sign; all other properties bind by their own names.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

public class LIMessageSettings
{
    public LIMessageData data { get; set; }
    /// <summary>
    /// Entries are typed as object, so Newtonsoft.Json keeps each one as an untyped JToken that
    /// callers must inspect themselves.
    /// </summary>
    public List<object> included { get; set; }
}

public class LIProfile
{
    public LIProfileData data { get; set; }
    public List<ProfileInfoIncluded> included { get; set; }
}

public class LIProfileData
{
    /// <summary>
    /// A missing key leaves plainId and premiumSubscriber at their default 0 and false, so an
    /// absent value looks the same as a real zero or false.
    /// </summary>
    public int plainId { get; set; }
    public PublicContactInfo publicContactInfo { get; set; }
    public bool premiumSubscriber { get; set; }
    /// <summary>
    /// The star-prefixed key is read as a plain string, not as a nested object.
    /// </summary>
    [JsonProperty("*miniProfile")]
    public string MiniProfile { get; set; }
    [JsonProperty("$type")]
    public string Type { get; set; }
}

public class LIProjectConversationData
{
    public LIProjectConversationMetadata metadata { get; set; }
    public string entityUrn { get; set; }
    public List<LIProjectConversationElement> elements { get; set; }
    public LIProjectConversationPaging paging { get; set; }
    [JsonProperty("$type")]
    public string Type { get; set; }
}

public class LIProjectConversationElement
{
    [JsonProperty("*results")]
    public List<string> Results { get; set; }
    /// <summary>
    /// This count and Results come from the same element but are read separately; nothing here
    /// checks that they agree.
    /// </summary>
    public int totalResultCount { get; set; }
    [JsonProperty("$recipeTypes")]
    public List<string> RecipeTypes { get; set; }
    [JsonProperty("$type")]
    public string Type { get; set; }
}

public class LIProjectConversationIncluded
{
    public ProfilePicture profilePicture { get; set; }
    public string firstName { get; set; }
    public string lastName { get; set; }
    public string entityUrn { get; set; }
    [JsonProperty("$anti_abuse_metadata")]
    public AntiAbuseMetadata AntiAbuseMetadata { get; set; }
    [JsonProperty("$recipeTypes")]
    public List<string> RecipeTypes { get; set; }
    /// <summary>
    /// Unlike its sibling classes, this Type has no attribute, so it binds to a plain "type" key
    /// and does not receive "$type".
    /// </summary>
    public string Type { get; set; }
    /// <summary>
    /// Each object-typed member is filled with a raw JToken, or null when the key is absent or
    /// null. Reading one needs a cast or a conversion.
    /// </summary>
    public object template { get; set; }
    public object actorNavigationContext { get; set; }
    public string trackingUrn { get; set; }
    public object controlName { get; set; }
    public object interstitialComponent { get; set; }
    public object primaryActions { get; set; }
    public object entityCustomTrackingInfo { get; set; }
    public LIProjectProfileTitle title { get; set; }
    public object overflowActions { get; set; }
    public object targetUnion { get; set; }
    public object searchActionType { get; set; }
    public object badgeIcon { get; set; }
    public object showAdditionalCluster { get; set; }
    public object lazyLoadedActionsUrn { get; set; }
    public object ringStatus { get; set; }
    public PrimarySubtitle primarySubtitle { get; set; }
    public object badgeText { get; set; }
    public string trackingId { get; set; }
    public object actorNavigationUrl { get; set; }
    public object addEntityToSearchHistory { get; set; }
    public object summary { get; set; }
    public object image { get; set; }
    public object secondarySubtitle { get; set; }
    public List<Insight> insights { get; set; }
    public string navigationUrl { get; set; }
    public object entityEmbeddedObject { get; set; }
    public object unreadIndicatorDetailsUnion { get; set; }
    public object actorTrackingUrn { get; set; }
    public NavigationContext navigationContext { get; set; }
}

public class LIProjectConversationMetadata
{
    public PrimaryFilterCluster primaryFilterCluster { get; set; }
    public string searchId { get; set; }
    public int totalResultCount { get; set; }
    [JsonProperty("$recipeTypes")]
    public List<string> RecipeTypes { get; set; }
    [JsonProperty("$type")]
    public string Type { get; set; }
}

public class LIProjectConversationPaging
{
    /// <summary>
    /// total, start and count are copied exactly as sent; this class computes nothing from them.
    /// </summary>
    public int total { get; set; }
    public int start { get; set; }
    public int count { get; set; }
    public List<object> links { get; set; }
    [JsonProperty("$recipeTypes")]
    public List<string> RecipeTypes { get; set; }
    [JsonProperty("$type")]
    public string Type { get; set; }
}

public class LIProjectConversationRoot
{
    public LIProjectConversationData data { get; set; }
    public List<LIProjectConversationIncluded> included { get; set; }
}

public class LIProjectProfileTitle
{
    public string textDirection { get; set; }
    public string text { get; set; }
    public List<AttributesV2> attributesV2 { get; set; }
    public List<object> accessibilityTextAttributesV2 { get; set; }
    public string accessibilityText { get; set; }
    [JsonProperty("$recipeTypes")]
    public List<string> RecipeTypes { get; set; }
    [JsonProperty("$type")]
    public string Type { get; set; }
}

/// <summary>
/// The lowercase type property binds to the "type" key without needing an attribute.
/// </summary>
public class Kind
{
    public string type { get; set; }
}

/// <summary>
/// LastName5 and LastNamePronunciationHint have the same single SourceUrns member but remain
/// separate types, so one cannot be assigned to the other.
/// </summary>
public class LastName5
{
    public SourceUrns sourceUrns { get; set; }
}

public class LastNamePronunciationHint
{
    public SourceUrns sourceUrns { get; set; }
}
