/// <summary>
/// Gives tenure at a company as months, with years optional and nullable.
/// </summary>
public class TenureAtCompany
{
    public int numMonths { get; set; }
    public int? numYears { get; set; }
}
