/*
 * Stores and reads account rows (type, user name, password, proxy) through one shared SQLite
 * connection. Every method opens that connection on demand and wraps its work in a short-lived
 * AppDataContext, so each call reads or submits its changes on its own. Failed reads end in null
 * or a default result, while adding and deleting show the error in a message box. The saved login
 * choice and the test login are written as bare XML into VariableStore under a key built from a
 * string table entry plus a feature name. The matching load methods parse that XML back into
 * objects. Setting maps tblSettings rows and raises change notifications so a tracking context
 * sees edits.
 */
using DbLinq.Data.Linq;
using DbLinq.Sqlite;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Linq.Mapping;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq.Expressions;
using System.Xml;
using System.Xml.Serialization;
using System.Linq;
using System.Windows.Forms;

/// <summary>
/// All members are static and share Connection, so every call in the program works against the same
/// database connection.
/// </summary>
internal sealed class AccountData
{
    /// <summary>
    /// Created once, when the class is first used, from AppController's connection string; this
    /// class never closes it, and each method opens it only when its State is Closed.
    /// </summary>
    public static SQLiteConnection Connection = new System.Data.SQLite.SQLiteConnection(AppController.GetConnectionString());

    /// <summary>
    /// Inserts a new row with the four given values; AccountID is not set here, and any exception
    /// is shown to the user instead of reaching the caller.
    /// </summary>
    public static void AddAccount(string AccountType, string UserName, string Password, string Proxy)
    {
        try
        {
            if (Connection.State == ConnectionState.Closed)
            {
                Connection.Open();
            }
            using (AppDataContext cnn = new AppDataContext(Connection))
            {
                AccountRecord2 account = new AccountRecord2();
                account.AccountType = AccountType;
                account.UserName = UserName;
                account.Password = Password;
                account.Proxy = Proxy;
                // The row is only queued here; nothing reaches the database until SubmitChanges on
                // the next line.
                cnn.GetAccounts().InsertOnSubmit(account);
                cnn.SubmitChanges();
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
        }
    }
    /// <summary>
    /// Loads the row with the given id into the context, overwrites all four fields and submits, so
    /// the context writes the tracked changes. If no row has that id, FirstOrDefault yields null,
    /// the first assignment throws, and the catch ends the call without any message.
    /// </summary>
    public static void UpdateAccount(int AccountId, string AccountType, string UserName, string Password, string Proxy)
    {
        try
        {
            if (Connection.State == ConnectionState.Closed)
            {
                Connection.Open();
            }
            using (AppDataContext cnn = new AppDataContext(Connection))
            {
                var account = cnn.GetAccounts().Where(x => x.AccountID == AccountId).FirstOrDefault();
                account.AccountType = AccountType;
                account.UserName = UserName;
                account.Password = Password;
                account.Proxy = Proxy;
            cnn.SubmitChanges();
            }
        }
        catch (Exception ex)
        {
        }
    }
    /// <summary>
    /// Same lookup-then-submit steps as UpdateAccount, but only Password is changed; an unknown id
    /// ends silently in the catch.
    /// </summary>
    public static void UpdatePassword(int AccountId,string Password)
    {
        try
        {
            if (Connection.State == ConnectionState.Closed)
            {
                Connection.Open();
            }
            using (AppDataContext cnn = new AppDataContext(Connection))
            {
                var account = cnn.GetAccounts().Where(x => x.AccountID == AccountId).FirstOrDefault();                 
                account.Password = Password;          
                cnn.SubmitChanges();
            }
        }
        catch (Exception ex)
        {
        }
    }
    /// <summary>
    /// Removes the account row through the context, then deletes the rows in tblProfile that carry
    /// the same AccountID. The profile delete runs only after the account submit succeeds, because
    /// any earlier exception jumps straight to the message box.
    /// </summary>
    public static void DeleteAccount(int AccountId)
    {
        try
        {
            if (Connection.State == ConnectionState.Closed)
            {
                Connection.Open();
            }
            using (AppDataContext cnn = new AppDataContext(Connection))
            {
                // The row is read through this context, so the context tracks it for the delete.
                AccountRecord2 account = cnn.GetAccounts().Where(x => x.AccountID == AccountId).FirstOrDefault();
                cnn.GetAccounts().DeleteOnSubmit(account);
                cnn.SubmitChanges();
                using (SQLiteCommand cmd = Connection.CreateCommand())
                {
                    cmd.CommandText = "delete from tblProfile where AccountID=@AccountID;";
                    // The id is bound as a parameter value rather than spliced into the SQL text.
                    cmd.Parameters.AddWithValue("@AccountID", AccountId);
                    cmd.ExecuteNonQuery();
                }
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
        }
    }
    /// <summary>
    /// Returns every account row, or null rather than an empty list if the query throws, so callers
    /// must check for null.
    /// </summary>
    public static List<AccountRecord2> GetAllAccounts()
    {
        List<AccountRecord2> tblAccounts = null;
        try
        {
            if (Connection.State == ConnectionState.Closed)
            {
                Connection.Open();
            }
            using (AppDataContext cnn = new AppDataContext(Connection))
            {
                tblAccounts = cnn.GetAccounts().ToList();
            }
        }
        catch(Exception ex)
        {
        }
        return tblAccounts;
    }       
    public static List<AccountRecord2> GetAccountsByType(string AccountType)
    {
        List<AccountRecord2> tblAccounts = null;
        try
        {
            if (Connection.State == ConnectionState.Closed)
            {
                Connection.Open();
            }
            using (AppDataContext cnn = new AppDataContext(Connection))
            {
                // An empty AccountType matches every row; any other value keeps only rows whose
                // type equals it exactly. For example, "" returns all accounts, while "A" returns
                // only rows of type "A".
                tblAccounts = cnn.GetAccounts().Where(x => (AccountType != string.Empty && x.AccountType == AccountType) || AccountType == string.Empty).ToList();                    
            }
        }
        catch (Exception ex)
        {
        }
        return tblAccounts;
    }
    /// <summary>
    /// Returns whichever row the query yields first, since no ordering is applied; null when the
    /// table is empty or the read fails.
    /// </summary>
    public static AccountRecord2 GetFirstAccount()
    {
        AccountRecord2 tblAccount = null;
        try
        {
            if (Connection.State == ConnectionState.Closed)
            {
                Connection.Open();
            }
            using (AppDataContext cnn = new AppDataContext(Connection))
            {
                tblAccount = cnn.GetAccounts().Select(x => x).FirstOrDefault();
            }
        }
        catch (Exception ex)
        {
        }
        return tblAccount;
    }
    /// <summary>
    /// Returns null both for an id with no row and for a failed read, so callers can't tell the two
    /// apart.
    /// </summary>
    public static AccountRecord2 FindAccountById(int AccountId)
    {
        AccountRecord2 tblAccount = null;
        try
        {
            if (Connection.State == ConnectionState.Closed)
            {
                Connection.Open();
            }
            using (AppDataContext cnn = new AppDataContext(Connection))
            {
                tblAccount = cnn.GetAccounts().Where(x => x.AccountID == AccountId).FirstOrDefault();                 
            }
        }
        catch(Exception ex)
        {

        }
        return tblAccount;
    }
    /// <summary>
    /// Both user name and type must match exactly, so the same user name stored under two types
    /// counts as two separate accounts.
    /// </summary>
    public static AccountRecord2 FindAccountByUserAndType(string UserName,string AccountType)
    {
        AccountRecord2 tblAccount = null;
        try
        {
            if (Connection.State == ConnectionState.Closed)
            {
                Connection.Open();
            }
            using (AppDataContext cnn = new AppDataContext(Connection))
            {
                tblAccount = cnn.GetAccounts().Where(x => x.UserName == UserName && x.AccountType==AccountType).FirstOrDefault();
            }
        }
        catch (Exception ex)
        {

        }
        return tblAccount;
    }
    /// <summary>
    /// Appends a Status condition directly after strTableName, so that argument has to carry its
    /// own where clause for the text to form one query. If the first query returns no rows,
    /// strWhereConditions is run as a complete statement into the same table. Exceptions are
    /// rethrown to the caller.
    /// </summary>
    public static void LoadDataTable(string strTableName, string strWhereConditions)
    {
        try
        {
            if (Connection.State == ConnectionState.Closed)
            {
                Connection.Open();
            }
            using (AppDataContext cnn = new AppDataContext(Connection))
            {
                // For example, strTableName "tblX where A=1" gives "Select * From tblX where A=1
                // and ifnull(Status,'')<>'Completed'".
                SQLiteDataAdapter adapter = new SQLiteDataAdapter("Select * From " + strTableName + " and ifnull(Status,'')<>'Completed'", Connection);
                DataTable dt = new DataTable();
                DataTable dt1 = new DataTable();
                adapter.Fill(dt);
                // The second query runs only when the first one filled no rows.
                if (dt.Rows.Count == 0)
                {
                    adapter = new SQLiteDataAdapter(strWhereConditions, Connection);
                    adapter.Fill(dt);
                }
            }
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }
    public static bool IsAccountEnabled(int id)
    {
        return true;
    }
    public static bool IsAccountTypeValid(string str)
    {
        return true;
    }
    /// <summary>
    /// Clears the login flags first, then stores the account id and the auto-login choice as XML,
    /// replacing any earlier value under the same key.
    /// </summary>
    public static void SaveLoginRequest(int AccountId,bool AutoLogin)
    {
        FlagStore.ClearLoginFlags();
        LoginRequest docil = new LoginRequest();
        docil.AccountID = AccountId;
        docil.AutoLogin = AutoLogin;
        var serializer = new XmlSerializer(typeof(LoginRequest));
        var @namespace = new XmlSerializerNamespaces();
        // Mapping the empty prefix to the empty namespace stops the serializer from writing its
        // default xsi and xsd declarations on the root element.
        @namespace.Add("", "");
        string xml = string.Empty;
        using (var stringWriter = new StringWriter())
        {
            // OmitXmlDeclaration drops the xml header, so the stored text starts directly at the
            // root element.
            using (var xmlWriter = XmlWriter.Create(stringWriter, new XmlWriterSettings() { OmitXmlDeclaration = true }))
            {
                serializer.Serialize(xmlWriter, docil, @namespace);
                xml = stringWriter.ToString();
                // The key is the string table entry followed by the enum member name;
                // LoadLoginRequest builds the same key to read the value back.
                VariableStore.UpsertVariable(StringTable.Lookup(-61947050) + APMFeatureNames.LoginRequest.ToString(), xml);
            }
        }
    }
    /// <summary>
    /// Falls back to a new LoginRequest when the stored value is empty or when reading or parsing
    /// throws, including a missing variable whose Value access fails.
    /// </summary>
    public static LoginRequest LoadLoginRequest()
    {
        LoginRequest docil = null;
        try
        {
            string res = VariableStore.GetVariableByName(StringTable.Lookup(-61947050) + APMFeatureNames.LoginRequest.ToString()).Value;
            if (!string.IsNullOrEmpty(res))
            {
                var serializer = new XmlSerializer(typeof(LoginRequest));
                docil = serializer.Deserialize(AppController.ToMemoryStream(res)) as LoginRequest;
            }
            else
            {
                docil = new LoginRequest();
            }
        }
        catch (Exception ex)
        {
            docil = new LoginRequest();
        }
        return docil;
    }
    /// <summary>
    /// Mirrors SaveLoginRequest for a user name and password, storing them under the
    /// TestLoginRequest key after clearing the login flags.
    /// </summary>
    public static void SaveTestLoginRequest(string UserName, string Password)
    {
        FlagStore.ClearLoginFlags();
        TestLoginRequest docil = new TestLoginRequest();
        docil.UserName = UserName;
        docil.Password = Password;
        var serializer = new XmlSerializer(typeof(TestLoginRequest));
        var @namespace = new XmlSerializerNamespaces();
        @namespace.Add("", "");
        string xml = string.Empty;
        using (var stringWriter = new StringWriter())
        {
            using (var xmlWriter = XmlWriter.Create(stringWriter, new XmlWriterSettings() { OmitXmlDeclaration = true }))
            {
                serializer.Serialize(xmlWriter, docil, @namespace);
                xml = stringWriter.ToString();
                VariableStore.UpsertVariable(StringTable.Lookup(-61947050) + APMFeatureNames.TestLoginRequest.ToString(), xml);
            }
        }
    }

    /// <summary>
    /// Mirrors LoadLoginRequest: an empty value, a missing variable or unreadable XML all give a
    /// new TestLoginRequest.
    /// </summary>
    public static TestLoginRequest LoadTestLoginRequest()
    {
        TestLoginRequest docil = null;
        try
        {
            string res = VariableStore.GetVariableByName(StringTable.Lookup(-61947050) + APMFeatureNames.TestLoginRequest.ToString()).Value;
            if (!string.IsNullOrEmpty(res))
            {
                var serializer = new XmlSerializer(typeof(TestLoginRequest));
                docil = serializer.Deserialize(AppController.ToMemoryStream(res)) as TestLoginRequest;
            }
            else
            {
                docil = new TestLoginRequest();
            }
        }
        catch (Exception ex)
        {
            docil = new TestLoginRequest();
        }
        return docil;
    }
}

/// <summary>
/// Each setter acts only when the value really changes, raising PropertyChanging before the field
/// is written and PropertyChanged after it, so a change-tracking context records the edit.
/// </summary>
[Table(Name = "main.tblSettings")]
internal sealed class Setting : INotifyPropertyChanging, INotifyPropertyChanged
{

    private int _id;

    private string _settingName;

    private int _time;

    private System.Nullable<int> _timeTo;

    /// <summary>
    /// A single instance with an empty name is reused for every PropertyChanging, so that event
    /// never says which property is about to change.
    /// </summary>
    private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

    public event PropertyChangingEventHandler PropertyChanging;

    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// The database generates the key, and AutoSync.Never means the generated value is not read
    /// back into the object after an insert.
    /// </summary>
    [Column(Storage = "_id", Name = "Id", DbType = "INTEGER", IsPrimaryKey = true, IsDbGenerated = true, AutoSync = AutoSync.Never, CanBeNull = false)]
    [DebuggerNonUserCode()]
    public int Id
    {
        get
        {
            return _id;
        }
        set
        {
            if ((_id != value))
            {
                this.RaisePropertyChanging();
                _id = value;
                // The name reported comes from the string table rather than from a literal
                // property name.
                this.RaisePropertyChanged(StringTable.Lookup(-61986888));
            }
        }
    }

    [Column(Storage = "_settingName", Name = "SettingName", DbType = "NVARCHAR(100)", AutoSync = AutoSync.Never, CanBeNull = false)]
    [DebuggerNonUserCode()]
    public string SettingName
    {
        get
        {
            return _settingName;
        }
        set
        {
            if ((_settingName != value))
            {
                this.RaisePropertyChanging();
                _settingName = value;
                this.RaisePropertyChanged(StringTable.Lookup(-61981729));
            }
        }
    }

    [Column(Storage = "_time", Name = "Time", DbType = "INTEGER", AutoSync = AutoSync.Never, CanBeNull = false)]
    [DebuggerNonUserCode()]
    public int Time
    {
        get
        {
            return _time;
        }
        set
        {
            if ((_time != value))
            {
                this.RaisePropertyChanging();
                _time = value;
                this.RaisePropertyChanged(StringTable.Lookup(-61987315));
            }
        }
    }

    /// <summary>
    /// The only nullable column: the backing field is int? and CanBeNull keeps its default, unlike
    /// Time.
    /// </summary>
    [Column(Storage = "_timeTo", Name = "TimeTo", DbType = "INTEGER", AutoSync = AutoSync.Never)]
    [DebuggerNonUserCode()]
    public int? TimeTo
    {
        get
        {
            return _timeTo;
        }
        set
        {
            // With int?, null and any number compare unequal and two nulls compare equal, so
            // setting null twice raises nothing the second time.
            if ((_timeTo != value))
            {
                this.RaisePropertyChanging();
                _timeTo = value;
                this.RaisePropertyChanged(StringTable.Lookup(-61981747));
            }
        }
    }

    protected void RaisePropertyChanging()
    {
        if ((this.PropertyChanging != null))
        {
            this.PropertyChanging(this, emptyChangingEventArgs);
        }
    }

    /// <summary>
    /// Unlike the changing event, this builds new args on each call, carrying the name the setter
    /// passes in.
    /// </summary>
    protected void RaisePropertyChanged(String propertyName)
    {
        if ((this.PropertyChanged != null))
        {
            this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
