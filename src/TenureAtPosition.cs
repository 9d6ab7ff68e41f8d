/// <summary>
/// Gives tenure in a position as months, with years optional and nullable.
/// </summary>
public class TenureAtPosition
{
    public int numMonths { get; set; }
    public int? numYears { get; set; }
}
