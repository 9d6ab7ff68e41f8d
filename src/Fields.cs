/*
 * Maps one JSON object from the service's responses onto a flat set of properties, so
 * Newtonsoft.Json can fill it in a single pass. The deserializer matches JSON keys to property
 * names, except for the four single-letter keys that attributes rename. Any given object carries
 * only some of these keys, so after deserializing most properties keep their default values, and
 * callers must check each one before reading it. The class holds no logic and no shared state: the
 * deserializer writes it once and callers read it afterwards.
 */
using Newtonsoft.Json;
using System;
using System.Reflection.Emit;

/// <summary>
/// One class covers image, location, name, invitation, privacy and date fields, so the same type
/// can take objects of different shapes; which group gets populated depends on the JSON that was
/// read.
/// </summary>
public class Fields
{
    

    /// <summary>
    /// Images appear as an urn property paired with a reference property; either, both or neither
    /// may be set.
    /// </summary>
    public OriginalImageUrn originalImageUrn { get; set; }
    public OriginalImageReference originalImageReference { get; set; }
    public PhotoFilterEditInfo photoFilterEditInfo { get; set; }
    public DisplayImageUrn displayImageUrn { get; set; }
    public DisplayImageReference displayImageReference { get; set; }
    public CountryUrn countryUrn { get; set; }
    public Country country { get; set; }
    public DefaultLocalizedNameWithoutCountryName defaultLocalizedNameWithoutCountryName { get; set; }
    public EntityUrn entityUrn { get; set; }
    public DefaultLocalizedName defaultLocalizedName { get; set; }
    public Memorialized memorialized { get; set; }
    public LastName lastName { get; set; }
    public FirstName firstName { get; set; }
    public TempStatus tempStatus { get; set; }
    public TempStatusEmoji tempStatusEmoji { get; set; }
    public PublicIdentifier publicIdentifier { get; set; }
    public Headline headline { get; set; }
    public EmailRequired emailRequired { get; set; }
    /// <summary>
    /// Inviter, target invitee, invitee member and connected member each have a separate
    /// resolution-result property beside them, so a reader may have to check both properties of a
    /// pair.
    /// </summary>
    public TargetInviteeResolutionResult targetInviteeResolutionResult { get; set; }
    public Inviter inviter { get; set; }
    public TargetInvitee targetInvitee { get; set; }
    public InvitationRelationshipForm invitationRelationshipForm { get; set; }
    public InviterResolutionResult inviterResolutionResult { get; set; }
    public BirthDateOn birthDateOn { get; set; }
    public ObjectUrn objectUrn { get; set; }
    public MultiLocaleLastName multiLocaleLastName { get; set; }
    public ShowPremiumSubscriberBadge showPremiumSubscriberBadge { get; set; }
    public PronounUnion pronounUnion { get; set; }
    public TempStatusExpiredAtUnion tempStatusExpiredAtUnion { get; set; }
    public MultiLocaleFirstName multiLocaleFirstName { get; set; }
    public Premium premium { get; set; }
    public Influencer influencer { get; set; }
    public MultiLocaleTempStatus multiLocaleTempStatus { get; set; }
    public ExperienceCardUrn experienceCardUrn { get; set; }
    public ExperienceCard experienceCard { get; set; }
    public TrackingId trackingId { get; set; }
    public Creator creator { get; set; }
    public SupportedLocales supportedLocales { get; set; }
    public EducationCard educationCard { get; set; }
    public VersionTag versionTag { get; set; }
    /// <summary>
    /// privacySettings is a nested object, while the individual setting properties further down sit
    /// directly on Fields; the JSON decides which of the two shapes gets filled.
    /// </summary>
    public PrivacySettings privacySettings { get; set; }
    public ProfilePicture profilePicture { get; set; }
    public GeoLocation geoLocation { get; set; }
    public MultiLocaleMaidenName multiLocaleMaidenName { get; set; }
    public MemberRelationship memberRelationship { get; set; }
    public MultiLocaleHeadline multiLocaleHeadline { get; set; }
    public PrimaryLocale primaryLocale { get; set; }
    public EducationCardUrn educationCardUrn { get; set; }
    public BackgroundPicture backgroundPicture { get; set; }
    public InviteeMemberResolutionResult inviteeMemberResolutionResult { get; set; }
    public InvitationType invitationType { get; set; }
    public InvitationId invitationId { get; set; }
    public SharedSecret sharedSecret { get; set; }
    public InviteeMember inviteeMember { get; set; }
    public LIProjectProfileTitle title { get; set; }
    public InvitationRelationshipOptions invitationRelationshipOptions { get; set; }
    public Subtitle subtitle { get; set; }
    public Variant variant { get; set; }
    public MemberRelationshipData memberRelationshipData { get; set; }
    public MemberRelationshipUnion memberRelationshipUnion { get; set; }
    public IweWarned iweWarned { get; set; }
    public Script script { get; set; }
    public FullLastNameShown fullLastNameShown { get; set; }
    public RequireReferral requireReferral { get; set; }
    public ShowPublicProfile showPublicProfile { get; set; }
    public FormerNameVisibilitySetting formerNameVisibilitySetting { get; set; }
    public MessagingSeenReceipts messagingSeenReceipts { get; set; }
    public DiscloseAsProfileViewer discloseAsProfileViewer { get; set; }
    public AllowProfileEditBroadcasts allowProfileEditBroadcasts { get; set; }
    public MessagingTypingIndicators messagingTypingIndicators { get; set; }
    public AllowOpenProfile allowOpenProfile { get; set; }
    public ProfilePictureVisibilitySetting profilePictureVisibilitySetting { get; set; }
    public PublicProfilePictureVisibilitySetting publicProfilePictureVisibilitySetting { get; set; }
    public NamePronunciationVisibilitySetting namePronunciationVisibilitySetting { get; set; }
    public PronounVisibilitySetting pronounVisibilitySetting { get; set; }
    /// <summary>
    /// This property binds to the JSON key "type" and is unrelated to Payload, which binds to "t".
    /// </summary>
    public Type type { get; set; }
    public Name name { get; set; }
    public ControlName controlName { get; set; }
    public MemberDistance memberDistance { get; set; }
    public InvitationUnion invitationUnion { get; set; }
    public GeoInfo geo { get; set; }
    public GeoUrnReference geoUrn { get; set; }
    public PostalCode postalCode { get; set; }
    public Attribution attribution { get; set; }
    public RootUrl rootUrl { get; set; }
    public Artifacts artifacts { get; set; }
    public DisplayImageWithFrameReferenceUnion displayImageWithFrameReferenceUnion { get; set; }
    public FrameType frameType { get; set; }
    /// <summary>
    /// Without this attribute the key "x" would not bind, because no property is named x and
    /// Json.NET matches keys to names. The same holds for t, u and y below.
    /// </summary>
    [JsonProperty("x")]
    public Label2 PositionX { get; set; }
    /// <summary>
    /// The attribute string alone decides which JSON key fills Payload; changing it rebinds the
    /// property to a different key.
    /// </summary>
    [JsonProperty("t")]
    public TypeHolder Payload { get; set; }
    /// <summary>
    /// Metadata is filled only from key "u" and keeps its default value when that key is absent.
    /// </summary>
    [JsonProperty("u")]
    public TypeWrapper Metadata { get; set; }
    public Width width { get; set; }
    public FileIdentifyingUrlPathSegment fileIdentifyingUrlPathSegment { get; set; }
    public ExpiresAt expiresAt { get; set; }
    public Height height { get; set; }
    /// <summary>
    /// PositionY pairs with PositionX only through the key letters; the two have different types,
    /// Label2 and Caption.
    /// </summary>
    [JsonProperty("y")]
    public Caption PositionY { get; set; }
    public CreatedAt createdAt { get; set; }
    public ConnectedMemberResolutionResult connectedMemberResolutionResult { get; set; }
    public ConnectedMember connectedMember { get; set; }
    /// <summary>
    /// Each filter adjustment and corner has its own type and property, so an adjustment missing
    /// from the JSON stays at its default instead of taking a value from the others.
    /// </summary>
    public Saturation saturation { get; set; }
    public BottomLeft bottomLeft { get; set; }
    public Vignette vignette { get; set; }
    public Brightness brightness { get; set; }
    public PhotoFilterType photoFilterType { get; set; }
    public BottomRight bottomRight { get; set; }
    public TopLeft topLeft { get; set; }
    public Contrast contrast { get; set; }
    public TopRight topRight { get; set; }
    /// <summary>
    /// Month, year and day bind separately. A date with only some parts in the JSON leaves the
    /// other parts at their defaults, so code that builds a DateTime must handle each part being
    /// absent.
    /// </summary>
    public Month month { get; set; }
    public Year year { get; set; }
    public Day day { get; set; }
}
