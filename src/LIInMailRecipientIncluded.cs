/*
 * Receives one recipient-related entry from a response's included list in a single flat class, so
 * entries with different $type values bind to the same model and set only their own fields.
 * Newtonsoft.Json matches JSON keys to property names, and keys that are not valid C# names are
 * mapped through JsonProperty. Keys an entry lacks leave their properties null.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

public class LIInMailRecipientIncluded
{
  public string entityUrn { get; set; }
  /// <summary>
  /// The dollar sign keeps this key from being a C# name, so the attribute maps it to RecipeTypes.
  /// </summary>
  [JsonProperty("$recipeTypes")]
  public List<string> RecipeTypes { get; set; }
  public string defaultLocalizedName { get; set; }
  [JsonProperty("$type")]
  public string Type { get; set; }
  public string countryUrn { get; set; }
  public string defaultLocalizedNameWithoutCountryName { get; set; }
  /// <summary>
  /// Star-prefixed keys are mapped the same way and kept as plain strings; nothing here resolves
  /// them into objects.
  /// </summary>
  [JsonProperty("*country")]
  public string Country { get; set; }
  /// <summary>
  /// Nullable, so a missing flag stays null instead of reading as false, and callers can tell the
  /// two apart.
  /// </summary>
  public bool? fullLastNameShown { get; set; }
  public bool? showPremiumSubscriberBadge { get; set; }
  public string formerNameVisibilitySetting { get; set; }
  public string discloseAsProfileViewer { get; set; }
  /// <summary>
  /// Typed as object, so any JSON shape is accepted and callers must check the runtime type before
  /// use.
  /// </summary>
  public object messagingSeenReceipts { get; set; }
  public object allowProfileEditBroadcasts { get; set; }
  public object messagingTypingIndicators { get; set; }
  public string publicProfilePictureVisibilitySetting { get; set; }
  public string pronounVisibilitySetting { get; set; }
  public object requireReferral { get; set; }
  public bool? showPublicProfile { get; set; }
  public bool? allowOpenProfile { get; set; }
  public string profilePictureVisibilitySetting { get; set; }
  public string namePronunciationVisibilitySetting { get; set; }
  public object birthDateOn { get; set; }
  public string lastName { get; set; }
  public bool? memorialized { get; set; }
  [JsonProperty("*experienceCard")]
  public string ExperienceCard { get; set; }
  public string objectUrn { get; set; }
  /// <summary>
  /// Unlike the other prefixed keys in this class, this one binds to a nested model rather than a
  /// string.
  /// </summary>
  [JsonProperty("$anti_abuse_metadata")]
  public AntiAbuseMetadata AntiAbuseMetadata { get; set; }
  public MultiLocaleLastName multiLocaleLastName { get; set; }
  public object tempStatusEmoji { get; set; }
  public object pronounUnion { get; set; }
  [JsonProperty("*educationCard")]
  public string EducationCard { get; set; }
  public object tempStatusExpiredAtUnion { get; set; }
  public MultiLocaleFirstName multiLocaleFirstName { get; set; }
  public bool? premium { get; set; }
  public bool? influencer { get; set; }
  public object multiLocaleTempStatus { get; set; }
  public string experienceCardUrn { get; set; }
  public string headline { get; set; }
  public string publicIdentifier { get; set; }
  public string trackingId { get; set; }
  public bool? creator { get; set; }
  [JsonProperty("*memberRelationship")]
  public string MemberRelationship { get; set; }
  public string versionTag { get; set; }
  public string firstName { get; set; }
  public ProfilePicture profilePicture { get; set; }
  public GeoLocation geoLocation { get; set; }
  [JsonProperty("*privacySettings")]
  public string PrivacySettings { get; set; }
  public object tempStatus { get; set; }
  public object multiLocaleMaidenName { get; set; }
  public bool? emailRequired { get; set; }
  public MultiLocaleHeadline multiLocaleHeadline { get; set; }
  public PrimaryLocale primaryLocale { get; set; }
  public BackgroundPicture backgroundPicture { get; set; }
  public string educationCardUrn { get; set; }
  public bool? iweWarned { get; set; }
  /// <summary>
  /// Each relationship property below has its own model; both models read "type" into TargetType.
  /// </summary>
  public MemberRelationshipUnion memberRelationshipUnion { get; set; }
  public MemberRelationshipData memberRelationshipData { get; set; }
}
