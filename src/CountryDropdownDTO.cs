/*
 * Plain data shapes that Newtonsoft.Json fills from JSON or writes to JSON. The only behaviour is
 * a constructor that pre-creates two lists. The profile-response classes use JsonProperty
 * attributes for JSON keys that are not legal C# identifiers, such as dotted type names or names
 * starting with a dollar sign. Lower-case properties bind to keys of the same name. A cell-update
 * pair carries one column and value for a spreadsheet write, and the licence result bundles the
 * check outcome, remaining time, settings and features.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Each property binds one dotted, fully qualified type-name key of a response section. The dots
/// make the key unusable as a C# identifier, so JsonProperty supplies it. Keys absent from the JSON
/// leave their property null, so a reader must null-check each entry before using it.
/// </summary>
public class Types
{
    [Newtonsoft.Json.JsonProperty("com.linkedin.voyager.dash.deco.identity.profile.ProfilePhotoDecoSpecEditableBackgroundPicture")]
    public ComLinkedinVoyagerDashDecoIdentityProfileProfilePhotoDecoSpecEditableBackgroundPicture ComLinkedinVoyagerDashDecoIdentityProfileProfilePhotoDecoSpecEditableBackgroundPicture { get; set; }

    [Newtonsoft.Json.JsonProperty("com.linkedin.deco.recipe.anonymous.Anon1745422644")]
    public ComLinkedinDecoRecipeAnonymousAnon1745422644 ComLinkedinDecoRecipeAnonymousAnon1745422644 { get; set; }

    [Newtonsoft.Json.JsonProperty("com.linkedin.voyager.dash.deco.relationships.ProfileWithEmailRequired")]
    public ComLinkedinVoyagerDashDecoRelationshipsProfileWithEmailRequired ComLinkedinVoyagerDashDecoRelationshipsProfileWithEmailRequired { get; set; }

    [Newtonsoft.Json.JsonProperty("com.linkedin.deco.recipe.anonymous.Anon1031101697")]
    public ComLinkedinDecoRecipeAnonymousAnon1031101697 ComLinkedinDecoRecipeAnonymousAnon1031101697 { get; set; }

    [Newtonsoft.Json.JsonProperty("com.linkedin.voyager.dash.deco.identity.profile.WebTopCardCore")]
    public ComLinkedinVoyagerDashDecoIdentityProfileWebTopCardCore ComLinkedinVoyagerDashDecoIdentityProfileWebTopCardCore { get; set; }

    [Newtonsoft.Json.JsonProperty("com.linkedin.voyager.dash.deco.relationships.Invitation")]
    public ComLinkedinVoyagerDashDecoRelationshipsInvitation ComLinkedinVoyagerDashDecoRelationshipsInvitation { get; set; }

    [Newtonsoft.Json.JsonProperty("com.linkedin.deco.recipe.anonymous.Anon918376989")]
    public ComLinkedinDecoRecipeAnonymousAnon918376989 ComLinkedinDecoRecipeAnonymousAnon918376989 { get; set; }

    [Newtonsoft.Json.JsonProperty("com.linkedin.voyager.dash.deco.common.Locale")]
    public ComLinkedinVoyagerDashDecoCommonLocale ComLinkedinVoyagerDashDecoCommonLocale { get; set; }

    [Newtonsoft.Json.JsonProperty("com.linkedin.voyager.dash.deco.relationships.MemberRelationshipV2ForInjection")]
    public ComLinkedinVoyagerDashDecoRelationshipsMemberRelationshipV2ForInjection ComLinkedinVoyagerDashDecoRelationshipsMemberRelationshipV2ForInjection { get; set; }

    [Newtonsoft.Json.JsonProperty("com.linkedin.voyager.dash.deco.relationships.ProfileWithIweWarned")]
    public ComLinkedinVoyagerDashDecoRelationshipsProfileWithIweWarned ComLinkedinVoyagerDashDecoRelationshipsProfileWithIweWarned { get; set; }

    [Newtonsoft.Json.JsonProperty("com.linkedin.voyager.dash.deco.common.LocaleFull")]
    public ComLinkedinVoyagerDashDecoCommonLocaleFull ComLinkedinVoyagerDashDecoCommonLocaleFull { get; set; }

    [Newtonsoft.Json.JsonProperty("com.linkedin.voyager.dash.deco.identity.profile.ViewerPrivacySettingsForInjection")]
    public ComLinkedinVoyagerDashDecoIdentityProfileViewerPrivacySettingsForInjection ComLinkedinVoyagerDashDecoIdentityProfileViewerPrivacySettingsForInjection { get; set; }

    [Newtonsoft.Json.JsonProperty("com.linkedin.deco.recipe.anonymous.Anon934606613")]
    public ComLinkedinDecoRecipeAnonymousAnon934606613 ComLinkedinDecoRecipeAnonymousAnon934606613 { get; set; }

    [Newtonsoft.Json.JsonProperty("com.linkedin.voyager.dash.deco.relationships.NoConnection")]
    public ComLinkedinVoyagerDashDecoRelationshipsNoConnection ComLinkedinVoyagerDashDecoRelationshipsNoConnection { get; set; }

    [Newtonsoft.Json.JsonProperty("com.linkedin.deco.recipe.anonymous.Anon1052602939")]
    public ComLinkedinDecoRecipeAnonymousAnon1052602939 ComLinkedinDecoRecipeAnonymousAnon1052602939 { get; set; }

    [Newtonsoft.Json.JsonProperty("com.linkedin.voyager.dash.deco.identity.profile.MiniProfile")]
    public ComLinkedinVoyagerDashDecoIdentityProfileMiniProfile ComLinkedinVoyagerDashDecoIdentityProfileMiniProfile { get; set; }

    [Newtonsoft.Json.JsonProperty("com.linkedin.deco.recipe.anonymous.Anon2049076601")]
    public ComLinkedinDecoRecipeAnonymousAnon2049076601 ComLinkedinDecoRecipeAnonymousAnon2049076601 { get; set; }

    [Newtonsoft.Json.JsonProperty("com.linkedin.voyager.dash.deco.common.VectorImageOnlyRootUrlAndAttribution")]
    public ComLinkedinVoyagerDashDecoCommonVectorImageOnlyRootUrlAndAttribution ComLinkedinVoyagerDashDecoCommonVectorImageOnlyRootUrlAndAttribution { get; set; }

    [Newtonsoft.Json.JsonProperty("com.linkedin.voyager.dash.deco.identity.profile.ProfilePhotoDecoSpecEditableProfilePicture")]
    public ComLinkedinVoyagerDashDecoIdentityProfileProfilePhotoDecoSpecEditableProfilePicture ComLinkedinVoyagerDashDecoIdentityProfileProfilePhotoDecoSpecEditableProfilePicture { get; set; }

    [Newtonsoft.Json.JsonProperty("com.linkedin.voyager.dash.deco.identity.profile.ProfilePhotoDecoSpecReadOnlyProfilePicture")]
    public ComLinkedinVoyagerDashDecoIdentityProfileProfilePhotoDecoSpecReadOnlyProfilePicture ComLinkedinVoyagerDashDecoIdentityProfileProfilePhotoDecoSpecReadOnlyProfilePicture { get; set; }

    [Newtonsoft.Json.JsonProperty("com.linkedin.voyager.dash.deco.common.LocaleExtensionsFull")]
    public ComLinkedinVoyagerDashDecoCommonLocaleExtensionsFull ComLinkedinVoyagerDashDecoCommonLocaleExtensionsFull { get; set; }

    [Newtonsoft.Json.JsonProperty("com.linkedin.voyager.dash.deco.common.VectorArtifact")]
    public ComLinkedinVoyagerDashDecoCommonVectorArtifact ComLinkedinVoyagerDashDecoCommonVectorArtifact { get; set; }

    [Newtonsoft.Json.JsonProperty("com.linkedin.voyager.dash.deco.common.Coordinate2DFull")]
    public ComLinkedinVoyagerDashDecoCommonCoordinate2DFull ComLinkedinVoyagerDashDecoCommonCoordinate2DFull { get; set; }

    [Newtonsoft.Json.JsonProperty("com.linkedin.voyager.dash.deco.relationships.Connection")]
    public ComLinkedinVoyagerDashDecoRelationshipsConnection ComLinkedinVoyagerDashDecoRelationshipsConnection { get; set; }

    [Newtonsoft.Json.JsonProperty("com.linkedin.deco.recipe.anonymous.Anon1309211116")]
    public ComLinkedinDecoRecipeAnonymousAnon1309211116 ComLinkedinDecoRecipeAnonymousAnon1309211116 { get; set; }

    [Newtonsoft.Json.JsonProperty("com.linkedin.voyager.dash.deco.common.Date")]
    public ComLinkedinVoyagerDashDecoCommonDate ComLinkedinVoyagerDashDecoCommonDate { get; set; }

    [Newtonsoft.Json.JsonProperty("com.linkedin.deco.recipe.anonymous.Anon1918694303")]
    public ComLinkedinDecoRecipeAnonymousAnon1918694303 ComLinkedinDecoRecipeAnonymousAnon1918694303 { get; set; }
}

/// <summary>
/// TypeWrapper, Variant, VersionTag and Vignette share one shape: each reads the JSON key type into
/// a string, only under a different property name. Any of them fits an object whose only needed
/// field is type.
/// </summary>
public class TypeWrapper
{
    [Newtonsoft.Json.JsonProperty("type")]
    public string Kind { get; set; }
}

/// <summary>
/// Every member is a string named exactly as its JSON key, so Newtonsoft binds it without
/// attributes. Keys not present stay null, so a reader can tell which alternatives the payload
/// carried by checking which members are non-null.
/// </summary>
public class Union
{
    public string url { get; set; }
    public string vectorImage { get; set; }
    public string customPronoun { get; set; }
    public string standardizedPronoun { get; set; }
    public string customizedExpiredAt { get; set; }
    public string standardizedExpiration { get; set; }
    public string noInvitation { get; set; }
    public string invitation { get; set; }
    public string connection { get; set; }
    public string self { get; set; }
    public string noConnection { get; set; }
}

/// <summary>
/// One cell write: Column names the target and Value holds the text to put there. Both are strings,
/// so numeric values must be converted to text before they are stored here.
/// </summary>
public class UpdateGoogleSheet
{
    public string Column { get; set; }
    public string Value { get; set; }
}

/// <summary>
/// Result of a licence check. Remaining time is carried as three separate whole numbers rather than
/// one span. For example, 2 days, 5 hours and 30 minutes arrive as 2, 5 and 30 in the three fields.
/// </summary>
public class ValidationResponse
{
    public bool IsValidated { get; set; }
    public string Heading { get; set; }
    public string Message { get; set; }
    public int RemainingDays { get; set; }
    public int RemainingHours { get; set; }
    public int RemainingMinutes { get; set; }
    /// <summary>
    /// ShowRenewOption is a separate flag from IsValidated, and nothing in this class ties the two
    /// together.
    /// </summary>
    public bool ShowRenewOption { get; set; }
    public List<AppConfig> Configs { get; set; }
    public List<string> Features { get; set; }

    /// <summary>
    /// Creating both lists up front lets a caller enumerate or add to Configs and Features without
    /// a null check. A JSON payload that omits either key keeps the empty list instead of null.
    /// </summary>
    public ValidationResponse()
    {
        this.Configs = new List<AppConfig>();
        this.Features = new List<string>();
    }
}

public class ValueRoot
{
    /// <summary>
    /// The property name value matches the JSON key value by name, so no attribute is needed.
    /// </summary>
    public value value { get; set; }
}

public class Variant
{
    [Newtonsoft.Json.JsonProperty("type")]
    public string TypeName { get; set; }
}

public class VectorImage
{
    /// <summary>
    /// Keys starting with a dollar sign cannot be C# identifiers, so $recipeTypes and, further
    /// down, $type are mapped by attribute.
    /// </summary>
    [Newtonsoft.Json.JsonProperty("$recipeTypes")]
    public List<string> RecipeTypes { get; set; }

    /// <summary>
    /// rootUrl and artifacts bind to JSON keys of the same names without attributes.
    /// </summary>
    public string rootUrl { get; set; }
    public List<Artifact> artifacts { get; set; }

    [Newtonsoft.Json.JsonProperty("$type")]
    public string Type { get; set; }
}

public class VersionTag
{
    [Newtonsoft.Json.JsonProperty("type")]
    public string TagType { get; set; }
}

public class VersionTag2
{
    /// <summary>
    /// sourceUrns binds to the JSON key of the same name without an attribute.
    /// </summary>
    public SourceUrns sourceUrns { get; set; }
}

public class Vignette
{
    [Newtonsoft.Json.JsonProperty("type")]
    public string VignetteType { get; set; }
}
