/// <summary>
/// Fields and baseType pair for an editable profile picture.
/// </summary>
public class ComLinkedinVoyagerDashDecoIdentityProfileProfilePhotoDecoSpecEditableProfilePicture
{
    public Fields fields { get; set; }

    public string baseType { get; set; }
}
