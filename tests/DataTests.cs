using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using Xunit;

/// <summary>
/// The data layer through the program's own stores, on a fresh SQLite file of this class's own.
/// </summary>
public sealed class DataTests : IClassFixture<DataTests.Folder>, IDisposable
{
    /// <summary>A temporary folder for one test class, removed after its last test.</summary>
    public sealed class Folder : IDisposable
    {
        public readonly string Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "outreach-tests-" + Guid.NewGuid().ToString("N"));

        public Folder()
        {
            Directory.CreateDirectory(Path);
        }

        public void Dispose()
        {
            Directory.Delete(Path, true);
        }
    }

    /// <summary>Answers the message boxes the stores show for a failed add, insert or delete.</summary>
    private readonly Dialogs dialogs = new Dialogs();

    public DataTests(Folder folder)
    {
        UseDatabase(System.IO.Path.Combine(folder.Path, "data.sqlite"));
    }

    public void Dispose()
    {
        dialogs.Dispose();
    }

    /// <summary>
    /// Gives the program's connection string and every store's static connection the database
    /// file; AppDataContext creates its tables on first use.
    /// </summary>
    internal static void UseDatabase(string file)
    {
        string connectionString = new SQLiteConnectionStringBuilder { DataSource = file }.ConnectionString;
        AppController.SetConnectionString(connectionString);
        AppController.Database = new SQLiteConnection(connectionString);
        ConnectionAutomation.SqliteConnection = new SQLiteConnection(connectionString);
        AccountData.Connection = new SQLiteConnection(connectionString);
        InvitationRepository.Connection = new SQLiteConnection(connectionString);
        KeywordMessageStore.WriteConnection = new SQLiteConnection(connectionString);
        KeywordRepository.Connection = new SQLiteConnection(connectionString);
        ProfileDatabase.ProfileDbConnection = new SQLiteConnection(connectionString);
        ProfileRepository.Connection = new SQLiteConnection(connectionString);
        ProfileRepository2.Connection = new SQLiteConnection(connectionString);
        ProfileRepository3.connection = new SQLiteConnection(connectionString);
        ProfileStore.SharedConnection = new SQLiteConnection(connectionString);
        QuestionRepository.Connection = new SQLiteConnection(connectionString);
        SearchRepository.SharedConnection = new SQLiteConnection(connectionString);
        TagRepository.Connection = new SQLiteConnection(connectionString);
        UploadRecordRepository.Connection = new SQLiteConnection(connectionString);
        VariableStore.Connection = new SQLiteConnection(connectionString);
    }

    [Fact]
    public void VariableIsCreatedByItsFirstUpsertAndUpdatedByTheNext()
    {
        VariableStore.UpsertVariable("lastRun", "1");
        VariableStore.UpsertVariable("lastRun", "2");

        Assert.Equal("2", VariableStore.GetVariableByName("lastRun").Value);
        Assert.Single(VariableStore.GetVariablesByName("lastRun"));
    }

    [Fact]
    public void MissingVariableLooksUpAsAnEmptyValue()
    {
        VariableRecord missing = VariableStore.GetVariableByName("neverStored");

        Assert.NotNull(missing);
        Assert.Equal(string.Empty, missing.Value);
    }

    [Fact]
    public void CheckLogKeysTakeTheirDefaultsWhenFirstStored()
    {
        VariableStore.UpsertVariable("check_log1", "false");
        VariableStore.UpsertVariable("check_log2", "true");

        Assert.Equal("true", VariableStore.GetVariableByName("check_log1").Value);
        Assert.Equal("false", VariableStore.GetVariableByName("check_log2").Value);
    }

    [Fact]
    public void AccountIsAddedFoundAndDeleted()
    {
        AccountData.AddAccount("Sales", "ada", "secret", "proxy:8080");
        AccountRecord2 added = AccountData.FindAccountByUserAndType("ada", "Sales");
        Assert.NotNull(added);
        Assert.Equal("secret", AccountData.FindAccountById(added.AccountID).Password);

        AccountData.DeleteAccount(added.AccountID);

        Assert.Null(AccountData.FindAccountById(added.AccountID));
        Assert.Empty(dialogs.Seen);
    }

    [Fact]
    public void PasswordUpdateIsSavedAndReadBack()
    {
        AccountData.AddAccount("Sales", "grace", "old", "proxy:8080");
        int id = AccountData.FindAccountByUserAndType("grace", "Sales").AccountID;

        AccountData.UpdatePassword(id, "new");

        AccountRecord2 account = AccountData.FindAccountById(id);
        Assert.Equal("new", account.Password);
        Assert.Equal("grace", account.UserName);
    }

    [Fact]
    public void AccountWithoutProxyReadsBackNullAndTakesOneLater()
    {
        AccountData.AddAccount("Sales", "linus", "pw", null);
        int id = AccountData.FindAccountByUserAndType("linus", "Sales").AccountID;
        Assert.Null(AccountData.FindAccountById(id).Proxy);

        AccountData.UpdateAccount(id, "Sales", "linus", "pw", "proxy:3128");

        Assert.Equal("proxy:3128", AccountData.FindAccountById(id).Proxy);
    }

    [Fact]
    public void SearchInsertReturnsItsGeneratedKey()
    {
        int first = SearchRepository.InsertSearch(42, "Software", "2nd", "11-50", "", "Engineering", "Senior", "", "", "Germany", "Berlin", "rust", "01/05/2024 10:00");
        int second = SearchRepository.InsertSearch(42, "Retail", "3rd", "51-200", "", "Sales", "Entry", "", "", "France", "Paris", "shop", "02/05/2024 10:00");

        Assert.True(first > 0);
        Assert.Equal(new[] { first, second }, SearchRepository.GetSearchesByAccount(42).Select(s => s.SalesNavigatorSearchID).OrderBy(k => k));
        Assert.Equal("Retail", SearchRepository.GetSearchesByAccount(42).Single(s => s.SalesNavigatorSearchID == second).Industry);
        Assert.Empty(dialogs.Seen);
    }

    [Fact]
    public void DeletingASearchLeavesTheAccountsOtherSearches()
    {
        int first = SearchRepository.InsertSearch(7, "Software", "2nd", "11-50", "", "Engineering", "Senior", "", "", "Germany", "Berlin", "rust", "01/05/2024 10:00");
        int second = SearchRepository.InsertSearch(7, "Retail", "3rd", "51-200", "", "Sales", "Entry", "", "", "France", "Paris", "shop", "02/05/2024 10:00");

        SearchRepository.DeleteSearch(first, 7);

        Assert.Equal(new[] { second }, SearchRepository.GetSearchesByAccount(7).Select(s => s.SalesNavigatorSearchID));
    }

    /// <summary>
    /// With profile details to be fetched, a client first stored by the proposal pass waits among
    /// the profiles without emails; with fetching off it does not.
    /// </summary>
    [Fact]
    public void NewClientWaitsForItsDetailsOnlyWhenDetailsAreFetched()
    {
        ApplicationSettings saved = AppController.Settings;
        try
        {
            AppController.Settings = new ApplicationSettings { FetchProfileDetails = true };
            ConnectionAutomation.UpsertProfile("fetched-client", "Fetched Client", "Oslo");
            AppController.Settings.FetchProfileDetails = false;
            ConnectionAutomation.UpsertProfile("kept-client", "Kept Client", "Oslo");

            Assert.Equal(new[] { "fetched-client" }, ConnectionAutomation.GetProfilesWithoutEmails().Select(p => p.ProfileID));
        }
        finally
        {
            AppController.Settings = saved;
        }
    }
}
