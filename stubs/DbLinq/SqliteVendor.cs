/*
 * Small stand-in for the DbLinq library: the SQLite vendor.
 */
using DbLinq.Vendor;

namespace DbLinq.Sqlite
{
    public class SqliteVendor : IVendor
    {
        public string QuoteName(string name)
        {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }

        public string LastInsertIdSql
        {
            get { return "SELECT last_insert_rowid()"; }
        }
    }
}
