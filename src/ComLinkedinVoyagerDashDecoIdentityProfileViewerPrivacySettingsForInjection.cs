/// <summary>
/// Fields and baseType pair for the viewer's privacy settings.
/// </summary>
public class ComLinkedinVoyagerDashDecoIdentityProfileViewerPrivacySettingsForInjection
{
    public Fields fields { get; set; }

    public string baseType { get; set; }
}
