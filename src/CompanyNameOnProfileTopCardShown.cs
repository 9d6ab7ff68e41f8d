/// <summary>
/// Wraps the SourceUrns attached to the company-name-on-top-card record.
/// </summary>
public class CompanyNameOnProfileTopCardShown
{
    public SourceUrns sourceUrns { get; set; }
}
