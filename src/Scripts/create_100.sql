-- create_100.sql: creates the config database, version 1.0.0, and fills in the rows a new install needs.
--
-- Statement separator: a line holding only GO (case-insensitive, surrounding blanks allowed) ends a
-- statement. Every block between two such lines is exactly one SQL statement, to be run on its own,
-- in file order. Lines starting with -- are comments. No other separator (no ';') is used.
--
-- Types follow SQL Server Compact (uniqueidentifier, bit, tinyint, smallint, int, bigint, datetime,
-- nvarchar, ntext, image); GUIDs are written as text ('xxxxxxxx-xxxx-...'), times as 'yyyy-MM-dd HH:mm:ss'.
-- Seeds: Version 1.0.0 (Edition 1 = Standard), change-set 1, the Global row, this machine's Server row
-- (MachineName 'localhost', which ConfigStore takes as the machine row until it stores the real name),
-- the system (admin) site and the default site (FTP enabled on port 21), plug-in types, the virtual
-- file-system and admin-API plug-ins, the Virtual Folder node type, the Admins and Users groups, the
-- admin, anonymous and extension users, the root folder node and the admin folder node, the inbuilt IP-filter
-- plug-in (ID = SystemGuids.IPFilterInbuilt) and one IP filter per site (allow before deny, no rules).

CREATE TABLE [Group] (
    [GroupID] uniqueidentifier NOT NULL,
    [Name] nvarchar(255),
    [System] bit,
    [CreatedTime] datetime,
    [ModifiedTime] datetime,
    [ChangeSetID] uniqueidentifier,
    CONSTRAINT [PK_Group] PRIMARY KEY ([GroupID])
)
GO

CREATE TABLE [Membership] (
    [UserID] uniqueidentifier NOT NULL,
    [GroupID] uniqueidentifier NOT NULL,
    [ChangeSetID] uniqueidentifier,
    CONSTRAINT [PK_Membership] PRIMARY KEY ([UserID], [GroupID])
)
GO

CREATE TABLE [Language] (
    [LanguageID] nvarchar(255) NOT NULL,
    [Name] nvarchar(255),
    [ChangeSetID] uniqueidentifier,
    CONSTRAINT [PK_Language] PRIMARY KEY ([LanguageID])
)
GO

CREATE TABLE [LanguageMessage] (
    [MessageID] nvarchar(255) NOT NULL,
    [LanguageID] nvarchar(255) NOT NULL,
    [Text] ntext,
    [ChangeSetID] uniqueidentifier,
    CONSTRAINT [PK_LanguageMessage] PRIMARY KEY ([MessageID], [LanguageID])
)
GO

CREATE TABLE [Message] (
    [MessageID] nvarchar(255) NOT NULL,
    [ChangeSetID] uniqueidentifier,
    CONSTRAINT [PK_Message] PRIMARY KEY ([MessageID])
)
GO

CREATE TABLE [PlugIn] (
    [PlugInID] uniqueidentifier NOT NULL,
    [Name] nvarchar(255),
    [PlugInTypeID] int,
    [ClassName] nvarchar(255),
    [EditorClassName] nvarchar(255),
    [AssemblyPath] nvarchar(255),
    [Configuration] ntext,
    [ConfigurationPath] nvarchar(255),
    [MinimumEdition] int,
    [System] bit,
    [CreatedTime] datetime,
    [ModifiedTime] datetime,
    [ChangeSetID] uniqueidentifier,
    CONSTRAINT [PK_PlugIn] PRIMARY KEY ([PlugInID])
)
GO

CREATE TABLE [User] (
    [UserID] uniqueidentifier NOT NULL,
    [UserName] nvarchar(255),
    [PasswordHash] nvarchar(255),
    [AuthenticationTypeID] nvarchar(255),
    [AuthorizationTypeID] nvarchar(255),
    [FullName] nvarchar(255),
    [Description] nvarchar(255),
    [Enabled] bit,
    [LanguageID] nvarchar(255),
    [CreatedTime] datetime,
    [ModifiedTime] datetime,
    [System] bit,
    [SSLCertificate] image,
    [SSHPublicKeyRSA] image,
    [SSHPublicKeyDSA] image,
    [PasswordEncrypted] image,
    [Email] nvarchar(255),
    [FTPEnabled] bit,
    [FTPSEnabled] bit,
    [SFTPEnabled] bit,
    [SCPEnabled] bit,
    [QuotaStorage] bigint,
    [QuotaSpeedDownload] bigint,
    [QuotaSpeedUpload] bigint,
    [SSHTerminalEnabled] bit,
    [HTTPEnabled] bit,
    [HTTPSEnabled] bit,
    [Permissions] ntext,
    [ExpiryDate] datetime,
    [ChangeSetID] uniqueidentifier,
    [SSHForwardingEnabled] bit,
    [JSSEnabled] bit,
    [SharingEnabled] bit,
    [SSHTerminalShell] nvarchar(255),
    [SSHAuthTypes] int,
    CONSTRAINT [PK_User] PRIMARY KEY ([UserID])
)
GO

CREATE TABLE [PlugInType] (
    [PlugInTypeID] int NOT NULL,
    [Name] nvarchar(255),
    [ChangeSetID] uniqueidentifier,
    CONSTRAINT [PK_PlugInType] PRIMARY KEY ([PlugInTypeID])
)
GO

CREATE TABLE [NodeType] (
    [NodeTypeID] uniqueidentifier NOT NULL,
    [Name] nvarchar(255),
    [CanHaveChildren] bit,
    [System] bit,
    [Visible] bit,
    [PlugInID] uniqueidentifier,
    [CreatedTime] datetime,
    [ModifiedTime] datetime,
    [ChangeSetID] uniqueidentifier,
    CONSTRAINT [PK_NodeType] PRIMARY KEY ([NodeTypeID])
)
GO

CREATE TABLE [Server] (
    [ServerID] uniqueidentifier NOT NULL,
    [Name] nvarchar(255),
    [MachineName] nvarchar(255),
    [LatestMachineID] nvarchar(255),
    [IsPrimary] bit,
    [LogLevel] nvarchar(255),
    [ActivationKey] ntext,
    [ConnectionInfo] ntext,
    [SyncEnabled] bit,
    [SyncPeriod] int,
    [IPAddresses] ntext,
    [CreatedTime] datetime,
    [ModifiedTime] datetime,
    [ChangeSetID] uniqueidentifier,
    CONSTRAINT [PK_Server] PRIMARY KEY ([ServerID])
)
GO

CREATE TABLE [ServerSite] (
    [ServerID] uniqueidentifier NOT NULL,
    [SiteID] uniqueidentifier NOT NULL,
    [Enabled] bit,
    [FTPInterfaces] ntext,
    [SFTPInterfaces] ntext,
    [HTTPInterfaces] ntext,
    [ChangeSetID] uniqueidentifier,
    CONSTRAINT [PK_ServerSite] PRIMARY KEY ([ServerID], [SiteID])
)
GO

CREATE TABLE [SiteUser] (
    [SiteID] uniqueidentifier NOT NULL,
    [UserID] uniqueidentifier NOT NULL,
    [NodeID] uniqueidentifier,
    [Enabled] bit,
    [ChangeSetID] uniqueidentifier,
    CONSTRAINT [PK_SiteUser] PRIMARY KEY ([SiteID], [UserID])
)
GO

CREATE TABLE [Site] (
    [SiteID] uniqueidentifier NOT NULL,
    [Name] nvarchar(255),
    [Enabled] bit,
    [PortFTP] int,
    [PortFTPSImplicit] int,
    [WelcomeMessage] ntext,
    [MaxConnections] int,
    [MaxLoginAttempts] int,
    [TimeoutStalled] int,
    [TimeoutIdle] int,
    [TimeoutLogin] int,
    [TimeoutPassiveWait] int,
    [FTPSVerifyClient] bit,
    [AnonymousMaxConnections] int,
    [DefaultCulture] nvarchar(255),
    [FTPEnabled] bit,
    [FTPSEnabled] bit,
    [SFTPEnabled] bit,
    [PortSFTP] int,
    [SSLCertificate] image,
    [SSLCertificatePassword] nvarchar(255),
    [AnonymousUserID] uniqueidentifier,
    [FTPSImplicitEnabled] bit,
    [AnonymousEnabled] bit,
    [CreatedTime] datetime,
    [ModifiedTime] datetime,
    [DefaultHomeDirID] uniqueidentifier,
    [PASVPortMin] int,
    [PASVPortMax] int,
    [PASVIP] nvarchar(255),
    [System] bit,
    [ListingFormatID] nvarchar(255),
    [Encoding] nvarchar(255),
    [SSHKeyPairRSA] image,
    [SSHKeyPairDSA] image,
    [SSHCipher] int,
    [SSHCompression] int,
    [SSHMAC] int,
    [SSHKeyAlgorithm] int,
    [SSLCipherSuites] int,
    [SSHAuthTypes] int,
    [SSHKeyExchange] int,
    [IPFilterID] uniqueidentifier,
    [SCPEnabled] bit,
    [HomeDirIsRoot] bit,
    [AutoBanTriggerCount] int,
    [AutoBanTriggerPeriod] int,
    [AutoBanDuration] int,
    [SSHTerminalEnabled] bit,
    [HTTPEnabled] bit,
    [PortHTTP] int,
    [HTTPSEnabled] bit,
    [PortHTTPS] int,
    [TimeoutHTTP] bigint,
    [MaxConnectionsHTTP] int,
    [HideProductVersion] bit,
    [AnonymousHTTPEnabled] bit,
    [EnableAllMimeTypes] bit,
    [DefaultDomain] nvarchar(255),
    [BackslashPathSep] bit,
    [ChangeSetID] uniqueidentifier,
    [HTMLListingTemplate] ntext,
    [ArchiveNavEnabled] bit,
    [ArchiveNavSuffix] nvarchar(255),
    [HTMLErrorTemplate] ntext,
    [JSSEnabled] bit,
    [SharingEnabled] bit,
    [SSHForwardingEnabled] bit,
    [RedirectPassiveIPSecureOnly] bit,
    [ExternalHostname] nvarchar(255),
    [HTTPBasicAuth] bit,
    [FilenameFilter] ntext,
    [MinimumSSLVersion] int,
    [MaxConnectionsPerUser] int,
    [Permissions] ntext,
    [ShowHiddenFiles] bit,
    CONSTRAINT [PK_Site] PRIMARY KEY ([SiteID])
)
GO

CREATE TABLE [Node] (
    [NodeID] uniqueidentifier NOT NULL,
    [ParentNodeID] uniqueidentifier,
    [NodeTypeID] uniqueidentifier,
    [Name] nvarchar(255),
    [Configuration] ntext,
    [System] bit,
    [Hidden] bit,
    [CreatedTime] datetime,
    [ModifiedTime] datetime,
    [Permissions] ntext,
    [OwnerID] uniqueidentifier,
    [GroupID] uniqueidentifier,
    [ChangeSetID] uniqueidentifier,
    CONSTRAINT [PK_Node] PRIMARY KEY ([NodeID])
)
GO

CREATE TABLE [Version] (
    [Major] int,
    [Middle] int,
    [Minor] int,
    [Edition] int
)
GO

CREATE TABLE [Global] (
    [GlobalID] uniqueidentifier NOT NULL,
    [StorePasswords] bit,
    [PasswordMinLength] smallint,
    [PasswordMixedCase] bit,
    [PasswordDigit] bit,
    [PasswordSpecial] bit,
    [AllowChangePassword] bit,
    [ChangeSetID] uniqueidentifier,
    CONSTRAINT [PK_Global] PRIMARY KEY ([GlobalID])
)
GO

CREATE TABLE [IPFilter] (
    [IPFilterID] uniqueidentifier NOT NULL,
    [Name] nvarchar(255),
    [IsDenyBeforeAllow] bit,
    [CreatedTime] datetime,
    [ModifiedTime] datetime,
    [ChangeSetID] uniqueidentifier,
    CONSTRAINT [PK_IPFilter] PRIMARY KEY ([IPFilterID])
)
GO

CREATE TABLE [IPFilterRule] (
    [IPFilterRuleID] uniqueidentifier NOT NULL,
    [IPFilterID] uniqueidentifier,
    [Mask] nvarchar(255),
    [CreatedTime] datetime,
    [ModifiedTime] datetime,
    [ChangeSetID] uniqueidentifier,
    [Action] int,
    [UserID] uniqueidentifier,
    [System] bit,
    CONSTRAINT [PK_IPFilterRule] PRIMARY KEY ([IPFilterRuleID])
)
GO

CREATE TABLE [GroupPlugInPermission] (
    [GroupID] uniqueidentifier NOT NULL,
    [PlugInID] uniqueidentifier NOT NULL,
    [ChangeSetID] uniqueidentifier,
    CONSTRAINT [PK_GroupPlugInPermission] PRIMARY KEY ([GroupID], [PlugInID])
)
GO

CREATE TABLE [UserPlugInPermission] (
    [UserID] uniqueidentifier NOT NULL,
    [PlugInID] uniqueidentifier NOT NULL,
    [ChangeSetID] uniqueidentifier,
    CONSTRAINT [PK_UserPlugInPermission] PRIMARY KEY ([UserID], [PlugInID])
)
GO

CREATE TABLE [Authenticator] (
    [PlugInID] uniqueidentifier NOT NULL,
    [SiteID] uniqueidentifier NOT NULL,
    [UserID] uniqueidentifier,
    [Enabled] bit,
    [Configuration] ntext,
    [ChangeSetID] uniqueidentifier,
    CONSTRAINT [PK_Authenticator] PRIMARY KEY ([PlugInID], [SiteID])
)
GO

CREATE TABLE [TrashHeap1] (
    [TableID] tinyint NOT NULL,
    [RowID] uniqueidentifier NOT NULL,
    [DeletedTime] datetime,
    [ChangeSetID] uniqueidentifier,
    CONSTRAINT [PK_TrashHeap1] PRIMARY KEY ([TableID], [RowID])
)
GO

CREATE TABLE [TrashHeap2] (
    [TableID] tinyint NOT NULL,
    [RowID1] uniqueidentifier NOT NULL,
    [RowID2] uniqueidentifier NOT NULL,
    [DeletedTime] datetime,
    [ChangeSetID] uniqueidentifier,
    CONSTRAINT [PK_TrashHeap2] PRIMARY KEY ([TableID], [RowID1], [RowID2])
)
GO

CREATE TABLE [ChangeSet] (
    [ChangeSetID] uniqueidentifier NOT NULL,
    [Sequence] int,
    [CreatedTime] datetime,
    [ModifiedTime] datetime,
    [IsPrimary] bit,
    CONSTRAINT [PK_ChangeSet] PRIMARY KEY ([ChangeSetID])
)
GO

CREATE TABLE [MimeType] (
    [SiteID] uniqueidentifier,
    [Extension] nvarchar(255),
    [MimeType] nvarchar(255),
    [CreatedTime] datetime,
    [ModifiedTime] datetime,
    [MimeTypeID] uniqueidentifier NOT NULL,
    [ChangeSetID] uniqueidentifier,
    CONSTRAINT [PK_MimeType] PRIMARY KEY ([MimeTypeID])
)
GO

CREATE TABLE [SyncInfo] (
    [ServerID] uniqueidentifier NOT NULL,
    [ChangeSetID] uniqueidentifier,
    CONSTRAINT [PK_SyncInfo] PRIMARY KEY ([ServerID])
)
GO

CREATE TABLE [WebApp] (
    [WebAppID] uniqueidentifier NOT NULL,
    [Name] nvarchar(255),
    [NodeID] uniqueidentifier,
    [PlugInID] uniqueidentifier,
    CONSTRAINT [PK_WebApp] PRIMARY KEY ([WebAppID])
)
GO

CREATE TABLE [SiteWebApp] (
    [SiteID] uniqueidentifier NOT NULL,
    [WebAppID] uniqueidentifier NOT NULL,
    [Path] nvarchar(255),
    [Enabled] bit,
    [Precedence] int,
    CONSTRAINT [PK_SiteWebApp] PRIMARY KEY ([SiteID], [WebAppID])
)
GO

CREATE TABLE [HttpHeader] (
    [HttpHeaderID] uniqueidentifier NOT NULL,
    [SiteID] uniqueidentifier,
    [FieldName] nvarchar(255),
    [FieldValue] nvarchar(255),
    [ChangeSetID] uniqueidentifier,
    [CreatedTime] datetime,
    CONSTRAINT [PK_HttpHeader] PRIMARY KEY ([HttpHeaderID])
)
GO

INSERT INTO [Version] ([Major], [Middle], [Minor], [Edition]) VALUES (1, 0, 0, 1)
GO

INSERT INTO [ChangeSet] ([ChangeSetID], [Sequence], [CreatedTime], [ModifiedTime], [IsPrimary]) VALUES ('4e115fd0-f4f7-459e-bde0-47bcc6fbbf21', 1, '2000-01-01 00:00:00', '2000-01-01 00:00:00', 1)
GO

INSERT INTO [Global] ([GlobalID], [StorePasswords], [PasswordMinLength], [PasswordMixedCase], [PasswordDigit], [PasswordSpecial], [AllowChangePassword]) VALUES ('bda93b3f-8895-40b6-be85-c191a89dff1a', 0, 0, 0, 0, 0, 1)
GO

INSERT INTO [Server] ([ServerID], [Name], [MachineName], [IsPrimary], [LogLevel], [SyncEnabled], [SyncPeriod], [CreatedTime], [ModifiedTime]) VALUES ('7835f34d-3c67-49dd-b8ef-5bbce5248f4f', 'Server 1', 'localhost', 1, 'Information', 0, 60, '2000-01-01 00:00:00', '2000-01-01 00:00:00')
GO

INSERT INTO [PlugInType] ([PlugInTypeID], [Name]) VALUES (1, 'File System')
GO

INSERT INTO [PlugInType] ([PlugInTypeID], [Name]) VALUES (2, 'Authenticator')
GO

INSERT INTO [PlugInType] ([PlugInTypeID], [Name]) VALUES (3, 'Administration')
GO

INSERT INTO [PlugInType] ([PlugInTypeID], [Name]) VALUES (4, 'Trigger')
GO

INSERT INTO [PlugInType] ([PlugInTypeID], [Name]) VALUES (7, 'IP Filter')
GO

INSERT INTO [PlugIn] ([PlugInID], [Name], [PlugInTypeID], [ClassName], [System], [CreatedTime], [ModifiedTime]) VALUES ('d7fa591d-5b52-4869-b98f-4c39b619eda3', 'Virtual File System', 1, 'EnterpriseDT.Net.FtpServer.FileSystem.VirtualFileSystemAdapter', 1, '2000-01-01 00:00:00', '2000-01-01 00:00:00')
GO

INSERT INTO [PlugIn] ([PlugInID], [Name], [PlugInTypeID], [System], [CreatedTime], [ModifiedTime]) VALUES ('da35b800-b581-4632-954d-7b316d6334c6', 'Admin API', 3, 1, '2000-01-01 00:00:00', '2000-01-01 00:00:00')
GO

INSERT INTO [PlugIn] ([PlugInID], [Name], [PlugInTypeID], [ClassName], [System], [CreatedTime], [ModifiedTime]) VALUES ('08e35e36-d7fe-435d-b93a-26dd8bbea6f7', 'Inbuilt IP filter', 7, 'EnterpriseDT.Net.FtpServer.Core.IPFilter', 1, '2000-01-01 00:00:00', '2000-01-01 00:00:00')
GO

INSERT INTO [PlugIn] ([PlugInID], [Name], [PlugInTypeID], [ClassName], [System], [CreatedTime], [ModifiedTime]) VALUES ('88428040-73b3-4497-9b6d-69af2f1cc3c5', 'E-mail', 4, 'Email.EmailTrigger', 1, '2000-01-01 00:00:00', '2000-01-01 00:00:00')
GO

INSERT INTO [NodeType] ([NodeTypeID], [Name], [CanHaveChildren], [System], [Visible], [PlugInID], [CreatedTime], [ModifiedTime]) VALUES ('7eb54ea4-4e76-4eb6-a702-f9b5b58fbd06', 'Virtual Folder', 1, 1, 1, 'd7fa591d-5b52-4869-b98f-4c39b619eda3', '2000-01-01 00:00:00', '2000-01-01 00:00:00')
GO

INSERT INTO [PlugIn] ([PlugInID], [Name], [PlugInTypeID], [ClassName], [System], [CreatedTime], [ModifiedTime]) VALUES ('5d0c4c1e-8a51-4c55-9a4e-0f3f2b6a7c11', 'Windows File System', 1, 'EnterpriseDT.Net.FtpServer.FileSystem.WindowsFileSystemAdapter', 1, '2000-01-01 00:00:00', '2000-01-01 00:00:00')
GO

INSERT INTO [NodeType] ([NodeTypeID], [Name], [CanHaveChildren], [System], [Visible], [PlugInID], [CreatedTime], [ModifiedTime]) VALUES ('c3435efd-3b78-44b1-b270-79667906afa9', 'Windows Folder', 1, 1, 1, '5d0c4c1e-8a51-4c55-9a4e-0f3f2b6a7c11', '2000-01-01 00:00:00', '2000-01-01 00:00:00')
GO

INSERT INTO [Group] ([GroupID], [Name], [System], [CreatedTime], [ModifiedTime]) VALUES ('9cc42509-e164-450d-a025-c5499bba13d6', 'Admins', 1, '2000-01-01 00:00:00', '2000-01-01 00:00:00')
GO

INSERT INTO [Group] ([GroupID], [Name], [System], [CreatedTime], [ModifiedTime]) VALUES ('8a9b1ba4-5d1b-41f6-893a-f99a319be033', 'Users', 1, '2000-01-01 00:00:00', '2000-01-01 00:00:00')
GO

INSERT INTO [User] ([UserID], [UserName], [AuthenticationTypeID], [AuthorizationTypeID], [Enabled], [CreatedTime], [ModifiedTime], [System], [FTPEnabled], [FTPSEnabled], [SFTPEnabled], [SCPEnabled], [SSHTerminalEnabled], [HTTPEnabled], [HTTPSEnabled], [SSHForwardingEnabled], [JSSEnabled], [SharingEnabled]) VALUES ('b94bcd08-c752-492c-914b-d4412457c671', 'admin', 'SERVER', 'SERVER', 1, '2000-01-01 00:00:00', '2000-01-01 00:00:00', 1, 0, 0, 1, 0, 0, 0, 0, 0, 0, 0)
GO

INSERT INTO [User] ([UserID], [UserName], [AuthenticationTypeID], [AuthorizationTypeID], [Enabled], [CreatedTime], [ModifiedTime], [System], [FTPEnabled], [FTPSEnabled], [SFTPEnabled], [SCPEnabled], [SSHTerminalEnabled], [HTTPEnabled], [HTTPSEnabled], [SSHForwardingEnabled], [JSSEnabled], [SharingEnabled]) VALUES ('5346447a-87e0-4c62-b1e9-090338c06e72', 'anonymous', 'NONE', 'SERVER', 1, '2000-01-01 00:00:00', '2000-01-01 00:00:00', 1, 1, 1, 0, 0, 0, 1, 1, 0, 0, 0)
GO

INSERT INTO [User] ([UserID], [UserName], [AuthenticationTypeID], [AuthorizationTypeID], [Enabled], [CreatedTime], [ModifiedTime], [System], [FTPEnabled], [FTPSEnabled], [SFTPEnabled], [SCPEnabled], [SSHTerminalEnabled], [HTTPEnabled], [HTTPSEnabled], [SSHForwardingEnabled], [JSSEnabled], [SharingEnabled]) VALUES ('1a2f1b84-9acd-4b3f-bdce-49b89286e449', 'extension', 'NONE', 'SERVER', 1, '2000-01-01 00:00:00', '2000-01-01 00:00:00', 1, 1, 1, 1, 1, 0, 1, 1, 0, 1, 1)
GO

INSERT INTO [Membership] ([UserID], [GroupID]) VALUES ('b94bcd08-c752-492c-914b-d4412457c671', '9cc42509-e164-450d-a025-c5499bba13d6')
GO

INSERT INTO [GroupPlugInPermission] ([GroupID], [PlugInID]) VALUES ('9cc42509-e164-450d-a025-c5499bba13d6', 'da35b800-b581-4632-954d-7b316d6334c6')
GO

INSERT INTO [Node] ([NodeID], [NodeTypeID], [Name], [System], [Hidden], [CreatedTime], [ModifiedTime], [Permissions], [OwnerID], [GroupID]) VALUES ('da797fcc-7eee-4a4e-b782-e5e715ac0ac5', '7eb54ea4-4e76-4eb6-a702-f9b5b58fbd06', 'Root', 1, 0, '2000-01-01 00:00:00', '2000-01-01 00:00:00', 'fff,fff,c0', 'b94bcd08-c752-492c-914b-d4412457c671', '9cc42509-e164-450d-a025-c5499bba13d6')
GO

INSERT INTO [Node] ([NodeID], [ParentNodeID], [NodeTypeID], [Name], [System], [Hidden], [CreatedTime], [ModifiedTime], [OwnerID], [GroupID]) VALUES ('b94bcd08-c752-492c-914b-d4412457c672', 'da797fcc-7eee-4a4e-b782-e5e715ac0ac5', '7eb54ea4-4e76-4eb6-a702-f9b5b58fbd06', 'admin', 1, 1, '2000-01-01 00:00:00', '2000-01-01 00:00:00', 'b94bcd08-c752-492c-914b-d4412457c671', '9cc42509-e164-450d-a025-c5499bba13d6')
GO

INSERT INTO [Site] ([SiteID], [Name], [Enabled], [PortFTP], [PortFTPSImplicit], [MaxConnections], [MaxLoginAttempts], [TimeoutStalled], [TimeoutIdle], [TimeoutLogin], [TimeoutPassiveWait], [FTPSVerifyClient], [AnonymousMaxConnections], [FTPEnabled], [FTPSEnabled], [SFTPEnabled], [PortSFTP], [FTPSImplicitEnabled], [AnonymousEnabled], [CreatedTime], [ModifiedTime], [DefaultHomeDirID], [PASVPortMin], [PASVPortMax], [System], [ListingFormatID], [Encoding], [SSHCipher], [SSHCompression], [SSHMAC], [SSHKeyAlgorithm], [SSLCipherSuites], [SSHAuthTypes], [SSHKeyExchange], [SCPEnabled], [HomeDirIsRoot], [AutoBanTriggerCount], [AutoBanTriggerPeriod], [AutoBanDuration], [SSHTerminalEnabled], [HTTPEnabled], [PortHTTP], [HTTPSEnabled], [PortHTTPS], [TimeoutHTTP], [MaxConnectionsHTTP], [HideProductVersion], [AnonymousHTTPEnabled], [EnableAllMimeTypes], [BackslashPathSep], [ArchiveNavEnabled], [JSSEnabled], [SharingEnabled], [SSHForwardingEnabled], [RedirectPassiveIPSecureOnly], [HTTPBasicAuth], [MinimumSSLVersion], [MaxConnectionsPerUser], [ShowHiddenFiles]) VALUES ('d7183a00-f941-4b89-a3dc-bd3d1a79c2ca', 'Admin', 1, 1021, 1990, 100, 3, 600000, 900000, 60000, 60000, 0, 10, 0, 0, 1, 1022, 0, 0, '2000-01-01 00:00:00', '2000-01-01 00:00:00', 'da797fcc-7eee-4a4e-b782-e5e715ac0ac5', 0, 0, 1, 'UNIX', 'UTF-8', 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 1080, 0, 1443, 300000, 100, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 10, 0)
GO

INSERT INTO [Site] ([SiteID], [Name], [Enabled], [PortFTP], [PortFTPSImplicit], [MaxConnections], [MaxLoginAttempts], [TimeoutStalled], [TimeoutIdle], [TimeoutLogin], [TimeoutPassiveWait], [FTPSVerifyClient], [AnonymousMaxConnections], [FTPEnabled], [FTPSEnabled], [SFTPEnabled], [PortSFTP], [FTPSImplicitEnabled], [AnonymousEnabled], [AnonymousUserID], [CreatedTime], [ModifiedTime], [DefaultHomeDirID], [PASVPortMin], [PASVPortMax], [System], [ListingFormatID], [Encoding], [SSHCipher], [SSHCompression], [SSHMAC], [SSHKeyAlgorithm], [SSLCipherSuites], [SSHAuthTypes], [SSHKeyExchange], [SCPEnabled], [HomeDirIsRoot], [AutoBanTriggerCount], [AutoBanTriggerPeriod], [AutoBanDuration], [SSHTerminalEnabled], [HTTPEnabled], [PortHTTP], [HTTPSEnabled], [PortHTTPS], [TimeoutHTTP], [MaxConnectionsHTTP], [HideProductVersion], [AnonymousHTTPEnabled], [EnableAllMimeTypes], [BackslashPathSep], [ArchiveNavEnabled], [JSSEnabled], [SharingEnabled], [SSHForwardingEnabled], [RedirectPassiveIPSecureOnly], [HTTPBasicAuth], [MinimumSSLVersion], [MaxConnectionsPerUser], [ShowHiddenFiles]) VALUES ('c7a09c8d-4a7c-4b17-90fd-9897562ee979', 'Default Site', 1, 21, 990, 100, 3, 600000, 900000, 60000, 60000, 0, 10, 1, 0, 0, 22, 0, 0, '5346447a-87e0-4c62-b1e9-090338c06e72', '2000-01-01 00:00:00', '2000-01-01 00:00:00', 'da797fcc-7eee-4a4e-b782-e5e715ac0ac5', 0, 0, 0, 'UNIX', 'UTF-8', 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 80, 0, 443, 300000, 100, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 10, 0)
GO

INSERT INTO [IPFilter] ([IPFilterID], [Name], [IsDenyBeforeAllow], [CreatedTime], [ModifiedTime]) VALUES ('9dd59fd5-3a39-443b-948a-b3cb003e59f2', 'IP Filter 1', 0, '2000-01-01 00:00:00', '2000-01-01 00:00:00')
GO

UPDATE [Site] SET [IPFilterID] = '9dd59fd5-3a39-443b-948a-b3cb003e59f2' WHERE [SiteID] = 'd7183a00-f941-4b89-a3dc-bd3d1a79c2ca'
GO

INSERT INTO [IPFilter] ([IPFilterID], [Name], [IsDenyBeforeAllow], [CreatedTime], [ModifiedTime]) VALUES ('b05301bf-0d50-43b3-b056-98e942825baf', 'IP Filter 2', 0, '2000-01-01 00:00:00', '2000-01-01 00:00:00')
GO

UPDATE [Site] SET [IPFilterID] = 'b05301bf-0d50-43b3-b056-98e942825baf' WHERE [SiteID] = 'c7a09c8d-4a7c-4b17-90fd-9897562ee979'
GO

INSERT INTO [ServerSite] ([ServerID], [SiteID], [Enabled]) VALUES ('7835f34d-3c67-49dd-b8ef-5bbce5248f4f', 'd7183a00-f941-4b89-a3dc-bd3d1a79c2ca', 1)
GO

INSERT INTO [ServerSite] ([ServerID], [SiteID], [Enabled]) VALUES ('7835f34d-3c67-49dd-b8ef-5bbce5248f4f', 'c7a09c8d-4a7c-4b17-90fd-9897562ee979', 1)
GO

INSERT INTO [SiteUser] ([SiteID], [UserID], [NodeID], [Enabled]) VALUES ('d7183a00-f941-4b89-a3dc-bd3d1a79c2ca', 'b94bcd08-c752-492c-914b-d4412457c671', 'b94bcd08-c752-492c-914b-d4412457c672', 1)
GO
