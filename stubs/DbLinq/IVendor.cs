/*
 * Small stand-in for the DbLinq library: the vendor interface, here only the two pieces of SQL
 * dialect the data context needs from its database.
 */
namespace DbLinq.Vendor
{
    public interface IVendor
    {
        /// <summary>Quotes a column name, so names such as Limit that are SQL keywords can be used.</summary>
        string QuoteName(string name);

        /// <summary>Query that gives the key the database generated for the last insert on a connection.</summary>
        string LastInsertIdSql { get; }
    }
}
