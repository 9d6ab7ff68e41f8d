/// <summary>
/// Has no members, so any JSON object mapped to it keeps no data.
/// </summary>
public class PrimaryAction
{
    public PrimaryAction()
    {
    }
}
