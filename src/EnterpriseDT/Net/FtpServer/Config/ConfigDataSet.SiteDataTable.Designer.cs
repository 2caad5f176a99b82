#pragma warning disable 1591

namespace EnterpriseDT.Net.FtpServer.Config {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class ConfigDataSet : global::System.Data.DataSet {
        ///<summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class SiteDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnSiteID;

            private global::System.Data.DataColumn columnName;

            private global::System.Data.DataColumn columnEnabled;

            private global::System.Data.DataColumn columnPortFTP;

            private global::System.Data.DataColumn columnPortFTPSImplicit;

            private global::System.Data.DataColumn columnWelcomeMessage;

            private global::System.Data.DataColumn columnMaxConnections;

            private global::System.Data.DataColumn columnMaxLoginAttempts;

            private global::System.Data.DataColumn columnTimeoutStalled;

            private global::System.Data.DataColumn columnTimeoutIdle;

            private global::System.Data.DataColumn columnTimeoutLogin;

            private global::System.Data.DataColumn columnTimeoutPassiveWait;

            private global::System.Data.DataColumn columnFTPSVerifyClient;

            private global::System.Data.DataColumn columnAnonymousMaxConnections;

            private global::System.Data.DataColumn columnDefaultCulture;

            private global::System.Data.DataColumn columnFTPEnabled;

            private global::System.Data.DataColumn columnFTPSEnabled;

            private global::System.Data.DataColumn columnSFTPEnabled;

            private global::System.Data.DataColumn columnPortSFTP;

            private global::System.Data.DataColumn columnSSLCertificate;

            private global::System.Data.DataColumn columnSSLCertificatePassword;

            private global::System.Data.DataColumn columnAnonymousUserID;

            private global::System.Data.DataColumn columnFTPSImplicitEnabled;

            private global::System.Data.DataColumn columnAnonymousEnabled;

            private global::System.Data.DataColumn columnCreatedTime;

            private global::System.Data.DataColumn columnModifiedTime;

            private global::System.Data.DataColumn columnDefaultHomeDirID;

            private global::System.Data.DataColumn columnPASVPortMin;

            private global::System.Data.DataColumn columnPASVPortMax;

            private global::System.Data.DataColumn columnPASVIP;

            private global::System.Data.DataColumn columnSystem;

            private global::System.Data.DataColumn columnListingFormatID;

            private global::System.Data.DataColumn columnEncoding;

            private global::System.Data.DataColumn columnSSHKeyPairRSA;

            private global::System.Data.DataColumn columnSSHKeyPairDSA;

            private global::System.Data.DataColumn columnSSHCipher;

            private global::System.Data.DataColumn columnSSHCompression;

            private global::System.Data.DataColumn columnSSHMAC;

            private global::System.Data.DataColumn columnSSHKeyAlgorithm;

            private global::System.Data.DataColumn columnSSLCipherSuites;

            private global::System.Data.DataColumn columnSSHAuthTypes;

            private global::System.Data.DataColumn columnSSHKeyExchange;

            private global::System.Data.DataColumn columnIPFilterID;

            private global::System.Data.DataColumn columnSCPEnabled;

            private global::System.Data.DataColumn columnHomeDirIsRoot;

            private global::System.Data.DataColumn columnAutoBanTriggerCount;

            private global::System.Data.DataColumn columnAutoBanTriggerPeriod;

            private global::System.Data.DataColumn columnAutoBanDuration;

            private global::System.Data.DataColumn columnSSHTerminalEnabled;

            private global::System.Data.DataColumn columnHTTPEnabled;

            private global::System.Data.DataColumn columnPortHTTP;

            private global::System.Data.DataColumn columnHTTPSEnabled;

            private global::System.Data.DataColumn columnPortHTTPS;

            private global::System.Data.DataColumn columnTimeoutHTTP;

            private global::System.Data.DataColumn columnMaxConnectionsHTTP;

            private global::System.Data.DataColumn columnHideProductVersion;

            private global::System.Data.DataColumn columnAnonymousHTTPEnabled;

            private global::System.Data.DataColumn columnEnableAllMimeTypes;

            private global::System.Data.DataColumn columnDefaultDomain;

            private global::System.Data.DataColumn columnBackslashPathSep;

            private global::System.Data.DataColumn columnChangeSetID;

            private global::System.Data.DataColumn columnHTMLListingTemplate;

            private global::System.Data.DataColumn columnArchiveNavEnabled;

            private global::System.Data.DataColumn columnArchiveNavSuffix;

            private global::System.Data.DataColumn columnHTMLErrorTemplate;

            private global::System.Data.DataColumn columnJSSEnabled;

            private global::System.Data.DataColumn columnSharingEnabled;

            private global::System.Data.DataColumn columnSSHForwardingEnabled;

            private global::System.Data.DataColumn columnRedirectPassiveIPSecureOnly;

            private global::System.Data.DataColumn columnExternalHostname;

            private global::System.Data.DataColumn columnHTTPBasicAuth;

            private global::System.Data.DataColumn columnFilenameFilter;

            private global::System.Data.DataColumn columnMinimumSSLVersion;

            private global::System.Data.DataColumn columnMaxConnectionsPerUser;

            private global::System.Data.DataColumn columnPermissions;

            private global::System.Data.DataColumn columnShowHiddenFiles;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public ConfigDataSet.SiteRow AddSiteRow(global::System.Guid SiteID, string Name, bool Enabled, int PortFTP, int PortFTPSImplicit, string WelcomeMessage, int MaxConnections, int MaxLoginAttempts, int TimeoutStalled, int TimeoutIdle, int TimeoutLogin, int TimeoutPassiveWait, bool FTPSVerifyClient, int AnonymousMaxConnections, string DefaultCulture, bool FTPEnabled, bool FTPSEnabled, bool SFTPEnabled, int PortSFTP, byte[] SSLCertificate, string SSLCertificatePassword, ConfigDataSet.UserRow parentUserRowByFK_User_Site, bool FTPSImplicitEnabled, bool AnonymousEnabled, global::System.DateTime CreatedTime, global::System.DateTime ModifiedTime, global::System.Guid DefaultHomeDirID, int PASVPortMin, int PASVPortMax, string PASVIP, bool System, string ListingFormatID, string Encoding, byte[] SSHKeyPairRSA, byte[] SSHKeyPairDSA, int SSHCipher, int SSHCompression, int SSHMAC, int SSHKeyAlgorithm, int SSLCipherSuites, int SSHAuthTypes, int SSHKeyExchange, ConfigDataSet.IPFilterRow parentIPFilterRowBySite_IPFilter, bool SCPEnabled, bool HomeDirIsRoot, int AutoBanTriggerCount, int AutoBanTriggerPeriod, int AutoBanDuration, bool SSHTerminalEnabled, bool HTTPEnabled, int PortHTTP, bool HTTPSEnabled, int PortHTTPS, long TimeoutHTTP, int MaxConnectionsHTTP, bool HideProductVersion, bool AnonymousHTTPEnabled, bool EnableAllMimeTypes, string DefaultDomain, bool BackslashPathSep, ConfigDataSet.ChangeSetRow parentChangeSetRowByFK_ChangeSet_Site, string HTMLListingTemplate, bool ArchiveNavEnabled, string ArchiveNavSuffix, string HTMLErrorTemplate, bool JSSEnabled, bool SharingEnabled, bool SSHForwardingEnabled, bool RedirectPassiveIPSecureOnly, string ExternalHostname, bool HTTPBasicAuth, string FilenameFilter, int MinimumSSLVersion, int MaxConnectionsPerUser, string Permissions, bool ShowHiddenFiles) {
                ConfigDataSet.SiteRow rowSiteRow = ((ConfigDataSet.SiteRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        SiteID,
                        Name,
                        Enabled,
                        PortFTP,
                        PortFTPSImplicit,
                        WelcomeMessage,
                        MaxConnections,
                        MaxLoginAttempts,
                        TimeoutStalled,
                        TimeoutIdle,
                        TimeoutLogin,
                        TimeoutPassiveWait,
                        FTPSVerifyClient,
                        AnonymousMaxConnections,
                        DefaultCulture,
                        FTPEnabled,
                        FTPSEnabled,
                        SFTPEnabled,
                        PortSFTP,
                        SSLCertificate,
                        SSLCertificatePassword,
                        null,
                        FTPSImplicitEnabled,
                        AnonymousEnabled,
                        CreatedTime,
                        ModifiedTime,
                        DefaultHomeDirID,
                        PASVPortMin,
                        PASVPortMax,
                        PASVIP,
                        System,
                        ListingFormatID,
                        Encoding,
                        SSHKeyPairRSA,
                        SSHKeyPairDSA,
                        SSHCipher,
                        SSHCompression,
                        SSHMAC,
                        SSHKeyAlgorithm,
                        SSLCipherSuites,
                        SSHAuthTypes,
                        SSHKeyExchange,
                        null,
                        SCPEnabled,
                        HomeDirIsRoot,
                        AutoBanTriggerCount,
                        AutoBanTriggerPeriod,
                        AutoBanDuration,
                        SSHTerminalEnabled,
                        HTTPEnabled,
                        PortHTTP,
                        HTTPSEnabled,
                        PortHTTPS,
                        TimeoutHTTP,
                        MaxConnectionsHTTP,
                        HideProductVersion,
                        AnonymousHTTPEnabled,
                        EnableAllMimeTypes,
                        DefaultDomain,
                        BackslashPathSep,
                        null,
                        HTMLListingTemplate,
                        ArchiveNavEnabled,
                        ArchiveNavSuffix,
                        HTMLErrorTemplate,
                        JSSEnabled,
                        SharingEnabled,
                        SSHForwardingEnabled,
                        RedirectPassiveIPSecureOnly,
                        ExternalHostname,
                        HTTPBasicAuth,
                        FilenameFilter,
                        MinimumSSLVersion,
                        MaxConnectionsPerUser,
                        Permissions,
                        ShowHiddenFiles};
                if ((parentUserRowByFK_User_Site != null)) {
                    columnValuesArray[21] = parentUserRowByFK_User_Site[0];
                }
                if ((parentIPFilterRowBySite_IPFilter != null)) {
                    columnValuesArray[42] = parentIPFilterRowBySite_IPFilter[0];
                }
                if ((parentChangeSetRowByFK_ChangeSet_Site != null)) {
                    columnValuesArray[60] = parentChangeSetRowByFK_ChangeSet_Site[0];
                }
                rowSiteRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowSiteRow);
                return rowSiteRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public ConfigDataSet.SiteRow FindBySiteID(global::System.Guid SiteID) {
                return ((ConfigDataSet.SiteRow)(this.Rows.Find(new object[] {
                            SiteID})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override global::System.Data.DataTable Clone() {
                ConfigDataSet.SiteDataTable cln = ((ConfigDataSet.SiteDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ConfigDataSet.SiteDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal void InitVars() {
                this.columnSiteID = base.Columns["SiteID"];
                this.columnName = base.Columns["Name"];
                this.columnEnabled = base.Columns["Enabled"];
                this.columnPortFTP = base.Columns["PortFTP"];
                this.columnPortFTPSImplicit = base.Columns["PortFTPSImplicit"];
                this.columnWelcomeMessage = base.Columns["WelcomeMessage"];
                this.columnMaxConnections = base.Columns["MaxConnections"];
                this.columnMaxLoginAttempts = base.Columns["MaxLoginAttempts"];
                this.columnTimeoutStalled = base.Columns["TimeoutStalled"];
                this.columnTimeoutIdle = base.Columns["TimeoutIdle"];
                this.columnTimeoutLogin = base.Columns["TimeoutLogin"];
                this.columnTimeoutPassiveWait = base.Columns["TimeoutPassiveWait"];
                this.columnFTPSVerifyClient = base.Columns["FTPSVerifyClient"];
                this.columnAnonymousMaxConnections = base.Columns["AnonymousMaxConnections"];
                this.columnDefaultCulture = base.Columns["DefaultCulture"];
                this.columnFTPEnabled = base.Columns["FTPEnabled"];
                this.columnFTPSEnabled = base.Columns["FTPSEnabled"];
                this.columnSFTPEnabled = base.Columns["SFTPEnabled"];
                this.columnPortSFTP = base.Columns["PortSFTP"];
                this.columnSSLCertificate = base.Columns["SSLCertificate"];
                this.columnSSLCertificatePassword = base.Columns["SSLCertificatePassword"];
                this.columnAnonymousUserID = base.Columns["AnonymousUserID"];
                this.columnFTPSImplicitEnabled = base.Columns["FTPSImplicitEnabled"];
                this.columnAnonymousEnabled = base.Columns["AnonymousEnabled"];
                this.columnCreatedTime = base.Columns["CreatedTime"];
                this.columnModifiedTime = base.Columns["ModifiedTime"];
                this.columnDefaultHomeDirID = base.Columns["DefaultHomeDirID"];
                this.columnPASVPortMin = base.Columns["PASVPortMin"];
                this.columnPASVPortMax = base.Columns["PASVPortMax"];
                this.columnPASVIP = base.Columns["PASVIP"];
                this.columnSystem = base.Columns["System"];
                this.columnListingFormatID = base.Columns["ListingFormatID"];
                this.columnEncoding = base.Columns["Encoding"];
                this.columnSSHKeyPairRSA = base.Columns["SSHKeyPairRSA"];
                this.columnSSHKeyPairDSA = base.Columns["SSHKeyPairDSA"];
                this.columnSSHCipher = base.Columns["SSHCipher"];
                this.columnSSHCompression = base.Columns["SSHCompression"];
                this.columnSSHMAC = base.Columns["SSHMAC"];
                this.columnSSHKeyAlgorithm = base.Columns["SSHKeyAlgorithm"];
                this.columnSSLCipherSuites = base.Columns["SSLCipherSuites"];
                this.columnSSHAuthTypes = base.Columns["SSHAuthTypes"];
                this.columnSSHKeyExchange = base.Columns["SSHKeyExchange"];
                this.columnIPFilterID = base.Columns["IPFilterID"];
                this.columnSCPEnabled = base.Columns["SCPEnabled"];
                this.columnHomeDirIsRoot = base.Columns["HomeDirIsRoot"];
                this.columnAutoBanTriggerCount = base.Columns["AutoBanTriggerCount"];
                this.columnAutoBanTriggerPeriod = base.Columns["AutoBanTriggerPeriod"];
                this.columnAutoBanDuration = base.Columns["AutoBanDuration"];
                this.columnSSHTerminalEnabled = base.Columns["SSHTerminalEnabled"];
                this.columnHTTPEnabled = base.Columns["HTTPEnabled"];
                this.columnPortHTTP = base.Columns["PortHTTP"];
                this.columnHTTPSEnabled = base.Columns["HTTPSEnabled"];
                this.columnPortHTTPS = base.Columns["PortHTTPS"];
                this.columnTimeoutHTTP = base.Columns["TimeoutHTTP"];
                this.columnMaxConnectionsHTTP = base.Columns["MaxConnectionsHTTP"];
                this.columnHideProductVersion = base.Columns["HideProductVersion"];
                this.columnAnonymousHTTPEnabled = base.Columns["AnonymousHTTPEnabled"];
                this.columnEnableAllMimeTypes = base.Columns["EnableAllMimeTypes"];
                this.columnDefaultDomain = base.Columns["DefaultDomain"];
                this.columnBackslashPathSep = base.Columns["BackslashPathSep"];
                this.columnChangeSetID = base.Columns["ChangeSetID"];
                this.columnHTMLListingTemplate = base.Columns["HTMLListingTemplate"];
                this.columnArchiveNavEnabled = base.Columns["ArchiveNavEnabled"];
                this.columnArchiveNavSuffix = base.Columns["ArchiveNavSuffix"];
                this.columnHTMLErrorTemplate = base.Columns["HTMLErrorTemplate"];
                this.columnJSSEnabled = base.Columns["JSSEnabled"];
                this.columnSharingEnabled = base.Columns["SharingEnabled"];
                this.columnSSHForwardingEnabled = base.Columns["SSHForwardingEnabled"];
                this.columnRedirectPassiveIPSecureOnly = base.Columns["RedirectPassiveIPSecureOnly"];
                this.columnExternalHostname = base.Columns["ExternalHostname"];
                this.columnHTTPBasicAuth = base.Columns["HTTPBasicAuth"];
                this.columnFilenameFilter = base.Columns["FilenameFilter"];
                this.columnMinimumSSLVersion = base.Columns["MinimumSSLVersion"];
                this.columnMaxConnectionsPerUser = base.Columns["MaxConnectionsPerUser"];
                this.columnPermissions = base.Columns["Permissions"];
                this.columnShowHiddenFiles = base.Columns["ShowHiddenFiles"];
            }
        }
    }
}

#pragma warning restore 1591
