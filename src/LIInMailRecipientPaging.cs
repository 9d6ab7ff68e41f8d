using System.Collections.Generic;

/// <summary>
/// Paging block for recipient results; absent count or start keys read as 0.
/// </summary>
public class LIInMailRecipientPaging
{
  public int count { get; set; }
  public int start { get; set; }
  public List<object> links { get; set; }
}
