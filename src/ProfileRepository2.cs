using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Sheets.v4;
using Google.Apis.Sheets.v4.Data;
using Google.Apis.Services;
using System.Data.SQLite;
using HtmlAgilityPack;
using System.Web;
using Google.Apis.Requests;
using System.Net.Http;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Interactions;
using OpenQA.Selenium.Support.UI;
using System.Security.Policy;
using DbLinq.Data.Linq;
using System.Security.Cryptography;
using System.Web.UI.WebControls.WebParts;
using System.Linq.Expressions;

sealed class ProfileRepository2
{
    public static SQLiteConnection Connection = new SQLiteConnection(AppController.GetConnectionString());



    public static int InsertProfile(int accountId, int searchUrlId, string memberName, string memberId, string relationship, string title, string location, string industry, string current, string past, string connectionRequestStatus, string profileUrl, int salesNavigatorSearchId)
    {
        int id = 0;
        try
        {
            memberName = memberName.Replace(StringTable.Lookup(-61933241), string.Empty);
            relationship = relationship.Replace(StringTable.Lookup(-61933241), string.Empty);
            title = title.Replace(StringTable.Lookup(-61933241), string.Empty);
            location = location.Replace(StringTable.Lookup(-61933241), string.Empty);
            industry = industry.Replace(StringTable.Lookup(-61933241), string.Empty);
            current = current.Replace(StringTable.Lookup(-61933241), string.Empty);
            past = past.Replace(StringTable.Lookup(-61933241), string.Empty);

            if (string.IsNullOrEmpty(memberId))
            {
                return 0;
            }

            if (Connection.State == System.Data.ConnectionState.Closed)
            {
                Connection.Open();
            }
            using (AppDataContext dataContext = new AppDataContext(Connection))
            {
                ProfileRecord nA = new ProfileRecord();
                nA.AccountId = accountId;
                nA.MemberName = memberName;
                nA.MemberID = memberId;
                nA.Relationship = relationship;
                nA.Title = title;
                nA.Location = location;
                nA.Industry = industry;
                nA.Current = current;
                nA.Past = past;
                nA.ConnectionRequestStatus = connectionRequestStatus;
                nA.ProfileURL = profileUrl;
                nA.SalesNavigatorSearchID = salesNavigatorSearchId;
                nA.SearchURLID = searchUrlId;

                dataContext.SalesNavigatorProfiles().InsertOnSubmit(nA);
                dataContext.SubmitChanges();
                id = nA.SalesNavigatorProfileID;
            }
        }
        catch (Exception)
        {
        }
        finally
        {
            ProfileRepository2.Connection.Close();
        }
        return id;
    }

    public static List<ProfileRecord> GetProfilesByAccount(int accountId)
    {
        List<ProfileRecord> list = new List<ProfileRecord>();
        try
        {
            if (Connection.State == System.Data.ConnectionState.Closed)
            {
                Connection.Open();
            }
            using (AppDataContext dataContext = new AppDataContext(ProfileRepository2.Connection))
            {
                SQLiteDataAdapter sQLiteDataAdapter2 = new SQLiteDataAdapter(StringTable.Lookup(-61976803), Connection);
                System.Data.DataTable dataTable = new System.Data.DataTable();
                sQLiteDataAdapter2.Fill(dataTable);

                list = (from m in dataContext.SalesNavigatorProfiles()
                        where m.AccountId == accountId
                        orderby m.SalesNavigatorProfileID
                        select m).ToList();

            }
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex.Message);
        }
        finally
        {
            ProfileRepository2.Connection.Close();
        }
        return list;
    }
    public static List<ProfileRecord> GetProfilesAboveIdForAccount(int accountId, int profileId)
    {
        List<ProfileRecord> list = new List<ProfileRecord>();
        try
        {
            if (Connection.State == System.Data.ConnectionState.Closed)
            {
                Connection.Open();
            }
            using (AppDataContext dataContext = new AppDataContext(ProfileRepository2.Connection))
            {
                list = (from m in dataContext.SalesNavigatorProfiles()
                        where m.AccountId == accountId && m.SalesNavigatorProfileID > profileId
                        orderby m.SalesNavigatorProfileID
                        select m).ToList();

            }
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex.Message);
        }
        finally
        {
            ProfileRepository2.Connection.Close();
        }
        return list;
    }
    public static List<ProfileRecord> GetProfilesByAccountAndStatus(int accountId, string status)
    {
        List<ProfileRecord> list = new List<ProfileRecord>();
        try
        {
            if (Connection.State == System.Data.ConnectionState.Closed)
            {
                Connection.Open();
            }
            using (AppDataContext dataContext = new AppDataContext(ProfileRepository2.Connection))
            {
                list = (from m in dataContext.SalesNavigatorProfiles()
                        where m.AccountId == accountId && m.ConnectionRequestStatus == status
                        select m).ToList();

            }
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex.Message);
        }
        finally
        {
            ProfileRepository2.Connection.Close();
        }
        return list;
    }
    public static List<ProfileRecord> GetMessagedProfiles(int accountId)
    {
        List<ProfileRecord> list = new List<ProfileRecord>();
        try
        {
            if (Connection.State == System.Data.ConnectionState.Closed)
            {
                Connection.Open();
            }
            using (AppDataContext dataContext = new AppDataContext(ProfileRepository2.Connection))
            {
                list = (from m in dataContext.SalesNavigatorProfiles()
                        where m.AccountId == accountId && m.MessageDate != null && m.ConnectionRequestStatus == StringTable.Lookup(-61979957)
                        select m).ToList();

            }
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex.Message);
        }
        finally
        {
            ProfileRepository2.Connection.Close();
        }
        return list;
    }
    public static List<ProfileRecord> GetProfilesByAccountAndStatusFiltered(int accountId, string status)
    {
        List<ProfileRecord> list = new List<ProfileRecord>();
        try
        {
            if (Connection.State == System.Data.ConnectionState.Closed)
            {
                Connection.Open();
            }
            using (AppDataContext dataContext = new AppDataContext(ProfileRepository2.Connection))
            {
                list = (from m in dataContext.SalesNavigatorProfiles().ToList() where m.AccountId == accountId && m.ConnectionRequestStatus.Equals(status) select m).ToList();

            }
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex.Message);
        }
        finally
        {
            ProfileRepository2.Connection.Close();
        }
        return list;
    }
    public static int GetProfileIdByMemberId(string memberId, int accountId)
    {
        int num = 0;
        try
        {
            if (Connection.State == System.Data.ConnectionState.Closed)
            {
                Connection.Open();
            }
            using (AppDataContext dataContext = new AppDataContext(ProfileRepository2.Connection))
            {
                num = dataContext.SalesNavigatorProfiles().Where(m => m.AccountId == accountId && m.MemberID == memberId).FirstOrDefault().SalesNavigatorProfileID;

            }
        }
        catch (Exception)
        {
        }
        finally
        {
            ProfileRepository2.Connection.Close();
        }
        return num;
    }
    public static List<ProfileRecord> GetFilteredProfilesDescending(int profileId, int accountId, string memberId)
    {
        List<ProfileRecord> list = null;
        try
        {
            if (Connection.State == System.Data.ConnectionState.Closed)
            {
                Connection.Open();
            }
            using (AppDataContext dataContext = new AppDataContext(ProfileRepository2.Connection))
            {
                list = ((from m in dataContext.SalesNavigatorProfiles().ToList() where (profileId != 0 && m.SalesNavigatorProfileID == profileId) || profileId == 0 where (accountId != 0 && m.AccountId == accountId) || accountId == 0 where (!string.IsNullOrEmpty(memberId) && m.MemberID == memberId) || string.IsNullOrEmpty(memberId) select m).OrderByDescending(m => m.SalesNavigatorProfileID).ToList<ProfileRecord>());

            }
        }
        catch (Exception)
        {
        }
        return list;
    }
    public static void DeleteProfilesByAccount(int accountId)
    {
        try
        {
            if (Connection.State == System.Data.ConnectionState.Closed)
            {
                Connection.Open();
            }
            using (AppDataContext dataContext = new AppDataContext(ProfileRepository2.Connection))
            {
                dataContext.SalesNavigatorProfiles().DeleteAllOnSubmit(dataContext.SalesNavigatorProfiles().Where(m => m.AccountId == accountId).ToList<ProfileRecord>());
                dataContext.SubmitChanges();
            }
        }
        catch (Exception)
        {
        }
        finally
        {
            ProfileRepository2.Connection.Close();
        }
    }
    public static void DeleteProfileById(int profileId)
    {
        try
        {
            if (Connection.State == System.Data.ConnectionState.Closed)
            {
                Connection.Open();
            }
            using (AppDataContext dataContext = new AppDataContext(ProfileRepository2.Connection))
            {
                dataContext.SalesNavigatorProfiles().DeleteAllOnSubmit(dataContext.SalesNavigatorProfiles().Where(m => m.SalesNavigatorProfileID == profileId).ToList<ProfileRecord>());
                dataContext.SubmitChanges();
            }
        }
        catch (Exception)
        {
        }
        finally
        {
            ProfileRepository2.Connection.Close();
        }
    }

    public static void LoadTableBySql(string value)
    {
        try
        {
            using (SQLiteDataAdapter sQLiteDataAdapter = new SQLiteDataAdapter(StringTable.Lookup(-61977360) + value + StringTable.Lookup(-61937710), AppController.Database))
            {
                System.Data.DataTable dataTable = new System.Data.DataTable();
                sQLiteDataAdapter.Fill(dataTable);
            }
        }
        catch (Exception)
        {
            throw;
        }
    }

    public static void PurgeProfilesByAccount(int accountId)
    {
        try
        {
            if (Connection.State == System.Data.ConnectionState.Closed)
            {
                Connection.Open();
            }
            using (AppDataContext dataContext = new AppDataContext(ProfileRepository2.Connection))
            {
                dataContext.SalesNavigatorProfiles().DeleteAllOnSubmit(dataContext.SalesNavigatorProfiles().Where(m => m.AccountId == accountId).ToList<ProfileRecord>());
                dataContext.SubmitChanges();
            }
        }
        catch (Exception)
        {
        }
        finally
        {
            ProfileRepository2.Connection.Close();
        }

    }
    public static void UpdateConnectionStatus(int profileId, string unused, string status)
    {
        try
        {
            if (Connection.State == System.Data.ConnectionState.Closed)
            {
                Connection.Open();
            }
            using (AppDataContext dataContext = new AppDataContext(Connection))
            {
                ProfileRecord profile = dataContext.SalesNavigatorProfiles().Where(m => m.SalesNavigatorProfileID == profileId).FirstOrDefault();
                if (profile != null)
                {
                    profile.ConnectionRequestStatus = status;
                    profile.MessageDate = DateTime.Now.ToString(StringTable.Lookup(-61944894));
                    dataContext.SubmitChanges();
                }
            }
        }
        catch (Exception)
        {
        }

    }



    public static void SetProfileUrl(int profileId, string profileUrl)
    {
        try
        {
            if (AccountData.Connection.State == System.Data.ConnectionState.Closed)
            {
                AccountData.Connection.Open();
            }
            using (AppDataContext dataContext = new AppDataContext(AccountData.Connection))
            {
                ProfileRecord profile = dataContext.SalesNavigatorProfiles().Where(m => m.SalesNavigatorProfileID == profileId).FirstOrDefault();
                if (profile != null)
                {
                    profile.ProfileURL = profileUrl;
                    dataContext.SubmitChanges();
                }
            }
        }
        catch (Exception)
        {
        }

    }
    public static void InitializeDatabase()
    {

        string accountTableQuery = StringTable.Lookup(-61977438);
        try
        {
            AccountData.LoadDataTable(accountTableQuery, StringTable.Lookup(-61977534));

        }
        catch (Exception ex)
        {
            new ErrorLogger(ex, string.Empty);
        }
    }



    public static void CreateSchema()
    {
        try
        {
            if (Connection.State == System.Data.ConnectionState.Closed)
            {
                Connection.Open();
            }
            using (AppDataContext dataContext = new AppDataContext(ProfileRepository2.Connection))
            {
                string query = StringTable.Lookup(-61980383);
                SQLiteDataAdapter sQLiteDataAdapter2 = new SQLiteDataAdapter(query, Connection);
                System.Data.DataTable dataTable = new System.Data.DataTable();
                sQLiteDataAdapter2.Fill(dataTable);


                try
                {
                    query = StringTable.Lookup(-61977308);
                    sQLiteDataAdapter2 = new SQLiteDataAdapter(query, Connection);
                    sQLiteDataAdapter2.Fill(dataTable);
                }
                catch
                {
                    query = StringTable.Lookup(-61977887);
                    sQLiteDataAdapter2 = new SQLiteDataAdapter(query, Connection);
                    sQLiteDataAdapter2.Fill(dataTable);
                }
            }

        }
        catch (Exception ex)
        {
            Console.Write(ex.Message);
        }
    }


    public static void CreateLegacySchema()
    {
        try
        {
            if (AccountData.Connection.State == System.Data.ConnectionState.Closed)
            {
                AccountData.Connection.Open();
            }
            using (AppDataContext dataContext = new AppDataContext(AccountData.Connection))
            {
                string query = StringTable.Lookup(-61980383);
                SQLiteDataAdapter sQLiteDataAdapter2 = new SQLiteDataAdapter(query, AccountData.Connection);
                System.Data.DataTable dataTable = new System.Data.DataTable();
                sQLiteDataAdapter2.Fill(dataTable);


                try
                {
                    query = StringTable.Lookup(-61978011);
                    sQLiteDataAdapter2 = new SQLiteDataAdapter(query, AccountData.Connection);
                    sQLiteDataAdapter2.Fill(dataTable);
                }
                catch
                {
                    query = StringTable.Lookup(-61978050);
                    sQLiteDataAdapter2 = new SQLiteDataAdapter(query, AccountData.Connection);
                    sQLiteDataAdapter2.Fill(dataTable);
                }
            }

        }
        catch (Exception ex)
        {
            Console.Write(ex.Message);
        }

    }
    public static void UpgradeSchema()
    {
        try
        {
            if (AccountData.Connection.State == System.Data.ConnectionState.Closed)
            {
                AccountData.Connection.Open();
            }
            using (AppDataContext dataContext = new AppDataContext(AccountData.Connection))
            {
                string query = StringTable.Lookup(-61980383);
                SQLiteDataAdapter sQLiteDataAdapter2 = new SQLiteDataAdapter(query, AccountData.Connection);
                System.Data.DataTable dataTable = new System.Data.DataTable();
                sQLiteDataAdapter2.Fill(dataTable);

                try
                {
                    query = StringTable.Lookup(-61977720);
                    sQLiteDataAdapter2 = new SQLiteDataAdapter(query, AccountData.Connection);
                    sQLiteDataAdapter2.Fill(dataTable);
                }
                catch
                {
                    query = StringTable.Lookup(-61977792);
                    sQLiteDataAdapter2 = new SQLiteDataAdapter(query, AccountData.Connection);
                    sQLiteDataAdapter2.Fill(dataTable);
                }
            }

        }
        catch (Exception ex)
        {
            Console.Write(ex.Message);
        }
    }
}
