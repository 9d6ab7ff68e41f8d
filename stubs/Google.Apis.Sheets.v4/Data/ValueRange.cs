// Small local stand-in for the Google Sheets v4 client library (Google.Apis.Sheets.v4): the
// block of cells that Get returns and Append/Update write.
using System.Collections.Generic;

namespace Google.Apis.Sheets.v4.Data
{
    public class ValueRange
    {
        /// <summary>Rows of cells, or columns of cells when MajorDimension is "COLUMNS".</summary>
        public IList<IList<object>> Values { get; set; }

        /// <summary>"ROWS" (also when null) or "COLUMNS".</summary>
        public string MajorDimension { get; set; }
    }
}
