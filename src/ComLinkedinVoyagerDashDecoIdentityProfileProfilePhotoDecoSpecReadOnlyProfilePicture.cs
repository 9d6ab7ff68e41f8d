/// <summary>
/// Fields and baseType pair for a read-only profile picture.
/// </summary>
public class ComLinkedinVoyagerDashDecoIdentityProfileProfilePhotoDecoSpecReadOnlyProfilePicture
{
    public Fields fields { get; set; }

    public string baseType { get; set; }
}
