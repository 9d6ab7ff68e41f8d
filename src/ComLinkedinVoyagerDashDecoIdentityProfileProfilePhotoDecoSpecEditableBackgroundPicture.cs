/// <summary>
/// Fields and baseType pair for an editable background picture.
/// </summary>
public class ComLinkedinVoyagerDashDecoIdentityProfileProfilePhotoDecoSpecEditableBackgroundPicture
{
    public Fields fields { get; set; }

    public string baseType { get; set; }
}
