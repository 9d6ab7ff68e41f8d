/// <summary>
/// Holds only the spreadsheet ID; no sheet name or range is stored here.
/// </summary>
public class ScrubRepliesSheetInfo
{
	public string SheetID { get; set; }
}
