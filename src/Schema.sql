-- The tables of the program's SQLite database. AppDataContext runs this once per connection, so
-- every statement creates its table only when it is missing. Columns follow the [Column]
-- mappings of the entity classes; database-generated keys are INTEGER PRIMARY KEY AUTOINCREMENT.
CREATE TABLE IF NOT EXISTS tblAccounts (AccountID INTEGER PRIMARY KEY AUTOINCREMENT, AccountType NVARCHAR(50), Password NVARCHAR(50), Proxy NVARCHAR(100), UserName NVARCHAR(50));
CREATE TABLE IF NOT EXISTS tblVariables (VariableID INTEGER PRIMARY KEY AUTOINCREMENT, Name VARCHAR(100), Value VARCHAR(1000));
CREATE TABLE IF NOT EXISTS tblSettings (Id INTEGER PRIMARY KEY AUTOINCREMENT, SettingName NVARCHAR(100), Time INTEGER, TimeTo INTEGER);
CREATE TABLE IF NOT EXISTS tblProposals (ProfileID INTEGER PRIMARY KEY AUTOINCREMENT, AccountID INTEGER, Name TEXT, ProfileURL TEXT, ProposalDate TEXT, Template TEXT, Consultation INTEGER, IsSubmitted BOOLEAN, JobType VARCHAR(50), ClientProfileID VARCHAR(50), IsNotified BOOLEAN, IsUploaded BOOLEAN, IsUploadedtoServer BOOLEAN, IsReplied BOOLEAN, IsMessageSent BOOLEAN, Seniority NVARCHAR(250), ClientName NVARCHAR(250), Is_Invitation BOOLEAN);
CREATE TABLE IF NOT EXISTS tblTemp (ProfileID INTEGER PRIMARY KEY AUTOINCREMENT, AccountID INTEGER, Name TEXT, ProfileURL TEXT, ProposalDate TEXT, Template TEXT, Consultation INTEGER);
CREATE TABLE IF NOT EXISTS tblProfiles (ProfileID VARCHAR(50) PRIMARY KEY, Name VARCHAR(50), Location VARCHAR(500), Emails VARCHAR(1000), Phones VARCHAR(1000), IsMessagingProcessed BOOLEAN, IsConnected BOOLEAN, MessagingID VARCHAR(150));
CREATE TABLE IF NOT EXISTS tblSheetProfiles (ProfileID INTEGER PRIMARY KEY AUTOINCREMENT, Source NVARCHAR(50), Title NVARCHAR(50), JobType NVARCHAR(50), FirstName NVARCHAR(50), LastName NVARCHAR(50), ProfileURL NVARCHAR(150), ProfileLocation NVARCHAR(150), ProposalURL NVARCHAR(150), ProposalDate NVARCHAR(50), ProposalTime NVARCHAR(50), IsProcessed BOOLEAN, IsUploaded BOOLEAN, IsServerNotified BOOLEAN, ProposalID INTEGER, InvitationStatusID INTEGER, TriesCount INTEGER, Connected NVARCHAR(50));
CREATE TABLE IF NOT EXISTS tblEndorsedProfiles (ProfileID VARCHAR(50) PRIMARY KEY, Name NVARCHAR(50), Occupation NVARCHAR(1000), IsEndrosed BOOLEAN, IsUploaded BOOLEAN);
CREATE TABLE IF NOT EXISTS tblContacts (ContactId INTEGER PRIMARY KEY AUTOINCREMENT, AccountId INTEGER, Address VARCHAR(500), Birthday VARCHAR(20), Company VARCHAR(100), Email VARCHAR(50), IM VARCHAR(150), Name VARCHAR(100), Phone VARCHAR(20), Title VARCHAR(150), Website VARCHAR(100), IsEnable BOOLEAN, AddedDate VARCHAR(50), ProfileID VARCHAR(50), IsCompleted BOOLEAN, IsMessageSent BOOLEAN);
CREATE TABLE IF NOT EXISTS TblMultiResponses (KeywordID INTEGER PRIMARY KEY AUTOINCREMENT, Keywords NVARCHAR(250), Message NVARCHAR(8000));
CREATE TABLE IF NOT EXISTS TblProjectDetailFilters (FilterID INTEGER PRIMARY KEY AUTOINCREMENT, TemplateID INTEGER, Question NVARCHAR(250), Answer NVARCHAR(1000), FilterTypeID INTEGER);
CREATE TABLE IF NOT EXISTS tblAutoFollowUpMessageTemplates (PersonalMessageTemplateID INTEGER PRIMARY KEY AUTOINCREMENT, AccountID INTEGER, TemplateName NVARCHAR(250), Message NVARCHAR(8000), "Limit" INT, CategoryID INT, Duration INT, AutoConnect BOOLEAN, ClientType INT, Seniority NVARCHAR(250), Type INTEGER);
CREATE TABLE IF NOT EXISTS tblSentMessages (RecordID INTEGER PRIMARY KEY AUTOINCREMENT, ProfileID NVARCHAR(250), TemplateID INTEGER, SentDate VARCHAR(50), IsUploaded BOOLEAN);
CREATE TABLE IF NOT EXISTS TblSalesNavigatorSearch (SalesNavigatorSearchID INTEGER PRIMARY KEY AUTOINCREMENT, AccountId INTEGER, Industry NVARCHAR(1000), Relationship NVARCHAR(50), CompanySize NVARCHAR(100), TotalProfileViews NVARCHAR(100), Function NVARCHAR(1000), Seniorty NVARCHAR(1000), CurrentCompany NVARCHAR(100), CurrentTitle NVARCHAR(100), Country NVARCHAR(50), Location NVARCHAR(50), Keyword NVARCHAR(50), DateTime NVARCHAR(50));
CREATE TABLE IF NOT EXISTS TblSalesNavigatorProfiles (SalesNavigatorProfileID INTEGER PRIMARY KEY AUTOINCREMENT, SearchURLID INTEGER, AccountId INTEGER, MemberName NVARCHAR(100), MemberID NVARCHAR(50), Relationship NVARCHAR(50), Title NVARCHAR(100), Location NVARCHAR(500), Industry NVARCHAR(100), Current NVARCHAR(500), Past NVARCHAR(500), ConnectionRequestStatus NVARCHAR(50), SalesNavigatorSearchID INTEGER, ProfileURL VARCHAR(5000), MessageDate VARCHAR(50));
CREATE TABLE IF NOT EXISTS tblSalesNavigatorSearchURLs (URLID INTEGER PRIMARY KEY AUTOINCREMENT, Name NVARCHAR(100), URL NVARCHAR(1000), Template NVARCHAR(1000), Status NVARCHAR(25));
CREATE TABLE IF NOT EXISTS TblSalesNavInvitationLIDetails (RecordID INTEGER PRIMARY KEY AUTOINCREMENT, AccountID INTEGER, ContactID NVARCHAR(50));
CREATE TABLE IF NOT EXISTS tblClientMessages (KeywordID INTEGER PRIMARY KEY AUTOINCREMENT, Keywords NVARCHAR(250), Message NVARCHAR(8000), ExactMatch BOOLEAN, Seniority NVARCHAR(250), ClientMessage NVARCHAR(8000), ConnectionRequest NVARCHAR(1000), ReplaceTemplateBreak BOOLEAN, ReplaceMessageBreak BOOLEAN, Consultation BOOLEAN, DeclineExcluded BOOLEAN, JobType NVARCHAR(250));
CREATE TABLE IF NOT EXISTS tblInvitationTemplates (KeywordID INTEGER PRIMARY KEY AUTOINCREMENT, Keywords NVARCHAR(250), Subject NVARCHAR(250), Message NVARCHAR(8000), InvitationNote NVARCHAR(1000), Seniority NVARCHAR(250), SendInvitation BOOLEAN, SendInMail BOOLEAN);
CREATE TABLE IF NOT EXISTS tblProfileDetails (ProfileID VARCHAR(50) PRIMARY KEY, Name NVARCHAR(100), Occupation NVARCHAR(1000), Email NVARCHAR(250), Details TEXT, IsCompleted BOOLEAN, IsUploaded BOOLEAN);
CREATE TABLE IF NOT EXISTS tblProjectDurations (ProfileID VARCHAR(50) PRIMARY KEY, Name NVARCHAR(100), ProjectURL NVARCHAR(1000), Duration INTEGER, DurationType INTEGER);
CREATE TABLE IF NOT EXISTS tblUploadedFiles (RecordID INTEGER PRIMARY KEY AUTOINCREMENT, TemplateID INTEGER, UploadTypeID INTEGER, FileRelativePath NVARCHAR(1000), FileAbsolutePath NVARCHAR(1000));
CREATE TABLE IF NOT EXISTS tblTags (TagID NVARCHAR(100) PRIMARY KEY, Value NVARCHAR(1000));
CREATE TABLE IF NOT EXISTS tblExcludedProfiles (RecordID INTEGER PRIMARY KEY AUTOINCREMENT, ProfileURL NVARCHAR(1000));
-- Read by raw SQL. VariableStore.EnsureVariable reads VariableDataTable, then ITEMDATA, before it
-- adds a variable; ConnectionAutomation.GetFirstColumnValues reads Query for the updt form;
-- AccountData.DeleteAccount deletes the account's rows from tblProfile.
CREATE TABLE IF NOT EXISTS VariableDataTable (Id INTEGER PRIMARY KEY);
CREATE TABLE IF NOT EXISTS ITEMDATA (Id INTEGER PRIMARY KEY);
CREATE TABLE IF NOT EXISTS Query (text TEXT);
CREATE TABLE IF NOT EXISTS tblProfile (AccountID INTEGER);
