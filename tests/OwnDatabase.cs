using System;
using System.Data.SQLite;
using System.IO;

/// <summary>
/// A fresh SQLite file for one test class, given to every store's static connection (the program's
/// own connection string is hidden). The first data context built over it applies the schema, as in
/// the program; it is built here once, because some screens read by raw SQL before any context.
/// </summary>
public sealed class OwnDatabase : IDisposable
{
    private readonly string path = Path.Combine(Path.GetTempPath(), "outreach-ui-" + Guid.NewGuid().ToString("N") + ".db");

    public OwnDatabase()
    {
        string connectionString = "Data Source=" + this.path;
        AppController.SetConnectionString(connectionString);
        AppController.Database = new SQLiteConnection(connectionString);
        VariableStore.Connection = new SQLiteConnection(connectionString);
        AccountData.Connection = new SQLiteConnection(connectionString);
        ConnectionAutomation.SqliteConnection = new SQLiteConnection(connectionString);
        KeywordMessageStore.WriteConnection = new SQLiteConnection(connectionString);
        ProfileDatabase.ProfileDbConnection = new SQLiteConnection(connectionString);
        ProfileRepository.Connection = new SQLiteConnection(connectionString);
        ProfileRepository2.Connection = new SQLiteConnection(connectionString);
        ProfileRepository3.connection = new SQLiteConnection(connectionString);
        InvitationRepository.Connection = new SQLiteConnection(connectionString);
        UploadRecordRepository.Connection = new SQLiteConnection(connectionString);
        QuestionRepository.Connection = new SQLiteConnection(connectionString);
        TagRepository.Connection = new SQLiteConnection(connectionString);
        KeywordRepository.Connection = new SQLiteConnection(connectionString);
        ProfileStore.SharedConnection = new SQLiteConnection(connectionString);
        SearchRepository.SharedConnection = new SQLiteConnection(connectionString);
        new AppDataContext(AccountData.Connection).Dispose();
    }

    public void Dispose()
    {
        File.Delete(this.path);
    }
}
