/*
 * The program's data context over its SQLite database: one accessor per mapped table. Several
 * accessors give the same table under the names different files use for it. The first context
 * built over a connection creates the tables the program uses (Schema.sql, embedded in the
 * program) when they are missing.
 */
using System.Data;
using System.IO;
using System.Runtime.CompilerServices;
using DbLinq.Data.Linq;
using DbLinq.Sqlite;

internal sealed class AppDataContext : DataContext
{
    /// <summary>
    /// Connections the schema has already been applied to.
    /// </summary>
    private static readonly ConditionalWeakTable<IDbConnection, object> prepared = new ConditionalWeakTable<IDbConnection, object>();

    public AppDataContext(IDbConnection connection) : base(connection, new SqliteVendor())
    {
        object done;
        if (!prepared.TryGetValue(connection, out done))
        {
            ApplySchema(connection);
            prepared.GetOrCreateValue(connection);
        }
    }

    /// <summary>
    /// Runs Schema.sql, whose statements all read CREATE ... IF NOT EXISTS, and leaves the
    /// connection open or closed as it was.
    /// </summary>
    private static void ApplySchema(IDbConnection connection)
    {
        string schema;
        using (StreamReader reader = new StreamReader(typeof(AppDataContext).Assembly.GetManifestResourceStream("Schema.sql")))
        {
            schema = reader.ReadToEnd();
        }
        bool wasClosed = connection.State == ConnectionState.Closed;
        if (wasClosed)
        {
            connection.Open();
        }
        try
        {
            using (IDbCommand command = connection.CreateCommand())
            {
                command.CommandText = schema;
                command.ExecuteNonQuery();
            }
        }
        finally
        {
            if (wasClosed)
            {
                connection.Close();
            }
        }
    }

    public Table<AccountRecord2> GetAccounts() { return GetTable<AccountRecord2>(); }

    public Table<VariableRecord> Variables() { return GetTable<VariableRecord>(); }

    public Table<ProposalRecord> ProposalRecords() { return GetTable<ProposalRecord>(); }

    public Table<ProfileTemplate> ProfileTemplates() { return GetTable<ProfileTemplate>(); }

    public Table<ClientMessageInfo> ClientMessages() { return GetTable<ClientMessageInfo>(); }

    public Table<Profile> Contacts() { return GetTable<Profile>(); }

    public Table<ProfileRecord> SalesNavigatorProfiles() { return GetTable<ProfileRecord>(); }

    public Table<Profile2> Profiles() { return GetTable<Profile2>(); }

    public Table<EndorsedProfile> GetProfiles() { return GetTable<EndorsedProfile>(); }

    public Table<ProfileRecord2> GetProjectDurations() { return GetTable<ProfileRecord2>(); }

    public Table<MultiResponse2> MultiResponses() { return GetTable<MultiResponse2>(); }

    public Table<SheetProfileRecord> SheetProfileRecords() { return GetTable<SheetProfileRecord>(); }

    public Table<SheetProfileRecord> Table1 { get { return GetTable<SheetProfileRecord>(); } }

    public Table<Profile3> CrawledEmails { get { return GetTable<Profile3>(); } }

    public Table<InvitationRecord> Keywords { get { return GetTable<InvitationRecord>(); } }

    public Table<ProjectDetailFilter> Filters { get { return GetTable<ProjectDetailFilter>(); } }

    public Table<SalesNavigatorSearch> GetSalesNavigatorSearches() { return GetTable<SalesNavigatorSearch>(); }

    public Table<AttachmentFile> GetUploadedFiles() { return GetTable<AttachmentFile>(); }
}
