using System;
using System.Collections.Generic;
using System.Text;

namespace EnterpriseDT.Net.FtpServer.Config {
    

    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class ConfigDataSet : global::System.Data.DataSet {
        
		/// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class UserRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal UserRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.userTable = ((UserDataTable)(this.Table));
            }

            /// <summary>
            ///Gets or sets the value for the UserID field in the User table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Guid UserID
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return ((global::System.Guid)(this[this.userTable.UserIDColumn]));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this[this.userTable.UserIDColumn] = value;
                }
            }

            /// <summary>
            ///Gets or sets the value for the UserName field in the User table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public string UserName
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return ((string)(this[this.userTable.UserNameColumn]));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this[this.userTable.UserNameColumn] = value;
                }
            }

            /// <summary>
            ///Gets or sets the value for the PasswordHash field in the User table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public string PasswordHash
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    try
                    {
                        return ((string)(this[this.userTable.PasswordHashColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column 'PasswordHash' in table 'User' is DBNull.", e);
                    }
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this[this.userTable.PasswordHashColumn] = value;
                }
            }

            /// <summary>
            ///Gets or sets the value for the AuthenticationTypeID field in the User table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public string AuthenticationTypeID
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return ((string)(this[this.userTable.AuthenticationTypeIDColumn]));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this[this.userTable.AuthenticationTypeIDColumn] = value;
                }
            }

            /// <summary>
            ///Gets or sets the value for the AuthorizationTypeID field in the User table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public string AuthorizationTypeID
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    try
                    {
                        return ((string)(this[this.userTable.AuthorizationTypeIDColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column 'AuthorizationTypeID' in table 'User' is DBNull.", e);
                    }
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this[this.userTable.AuthorizationTypeIDColumn] = value;
                }
            }

            /// <summary>
            ///Gets or sets the value for the FullName field in the User table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public string FullName
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    try
                    {
                        return ((string)(this[this.userTable.FullNameColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column 'FullName' in table 'User' is DBNull.", e);
                    }
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this[this.userTable.FullNameColumn] = value;
                }
            }

            /// <summary>
            ///Gets or sets the value for the Description field in the User table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public string Description
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    try
                    {
                        return ((string)(this[this.userTable.DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column 'Description' in table 'User' is DBNull.", e);
                    }
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this[this.userTable.DescriptionColumn] = value;
                }
            }

            /// <summary>
            ///Gets or sets the value for the Enabled field in the User table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool Enabled
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return ((bool)(this[this.userTable.EnabledColumn]));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this[this.userTable.EnabledColumn] = value;
                }
            }

            /// <summary>
            ///Gets or sets the value for the LanguageID field in the User table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public string LanguageID
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    try
                    {
                        return ((string)(this[this.userTable.LanguageIDColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column 'LanguageID' in table 'User' is DBNull.", e);
                    }
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this[this.userTable.LanguageIDColumn] = value;
                }
            }

            /// <summary>
            ///Gets or sets the value for the CreatedTime field in the User table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.DateTime CreatedTime
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return ((global::System.DateTime)(this[this.userTable.CreatedTimeColumn]));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this[this.userTable.CreatedTimeColumn] = value;
                }
            }

            /// <summary>
            ///Gets or sets the value for the ModifiedTime field in the User table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.DateTime ModifiedTime
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return ((global::System.DateTime)(this[this.userTable.ModifiedTimeColumn]));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this[this.userTable.ModifiedTimeColumn] = value;
                }
            }

            /// <summary>
            ///Gets or sets the value for the System field in the User table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool System
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return ((bool)(this[this.userTable.SystemColumn]));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this[this.userTable.SystemColumn] = value;
                }
            }

            /// <summary>
            ///Gets or sets the value for the SSLCertificate field in the User table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public byte[] SSLCertificate
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    try
                    {
                        return ((byte[])(this[this.userTable.SSLCertificateColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column 'SSLCertificate' in table 'User' is DBNull.", e);
                    }
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this[this.userTable.SSLCertificateColumn] = value;
                }
            }

            /// <summary>
            ///Gets or sets the value for the SSHPublicKeyRSA field in the User table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public byte[] SSHPublicKeyRSA
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    try
                    {
                        return ((byte[])(this[this.userTable.SSHPublicKeyRSAColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column 'SSHPublicKeyRSA' in table 'User' is DBNull.", e);
                    }
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this[this.userTable.SSHPublicKeyRSAColumn] = value;
                }
            }

            /// <summary>
            ///Gets or sets the value for the SSHPublicKeyDSA field in the User table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public byte[] SSHPublicKeyDSA
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    try
                    {
                        return ((byte[])(this[this.userTable.SSHPublicKeyDSAColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column 'SSHPublicKeyDSA' in table 'User' is DBNull.", e);
                    }
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this[this.userTable.SSHPublicKeyDSAColumn] = value;
                }
            }

            /// <summary>
            ///Gets or sets the value for the PasswordEncrypted field in the User table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public byte[] PasswordEncrypted
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    try
                    {
                        return ((byte[])(this[this.userTable.PasswordEncryptedColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column 'PasswordEncrypted' in table 'User' is DBNull.", e);
                    }
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this[this.userTable.PasswordEncryptedColumn] = value;
                }
            }

            /// <summary>
            ///Gets or sets the value for the Email field in the User table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public string Email
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    try
                    {
                        return ((string)(this[this.userTable.EmailColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column 'Email' in table 'User' is DBNull.", e);
                    }
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this[this.userTable.EmailColumn] = value;
                }
            }

            /// <summary>
            ///Gets or sets the value for the FTPEnabled field in the User table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool FTPEnabled
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return ((bool)(this[this.userTable.FTPEnabledColumn]));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this[this.userTable.FTPEnabledColumn] = value;
                }
            }

            /// <summary>
            ///Gets or sets the value for the FTPSEnabled field in the User table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool FTPSEnabled
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return ((bool)(this[this.userTable.FTPSEnabledColumn]));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this[this.userTable.FTPSEnabledColumn] = value;
                }
            }

            /// <summary>
            ///Gets or sets the value for the SFTPEnabled field in the User table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool SFTPEnabled
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return ((bool)(this[this.userTable.SFTPEnabledColumn]));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this[this.userTable.SFTPEnabledColumn] = value;
                }
            }

            /// <summary>
            ///Gets or sets the value for the SCPEnabled field in the User table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool SCPEnabled
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return ((bool)(this[this.userTable.SCPEnabledColumn]));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this[this.userTable.SCPEnabledColumn] = value;
                }
            }

            /// <summary>
            ///Gets or sets the value for the QuotaStorage field in the User table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public long QuotaStorage
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    try
                    {
                        return ((long)(this[this.userTable.QuotaStorageColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column 'QuotaStorage' in table 'User' is DBNull.", e);
                    }
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this[this.userTable.QuotaStorageColumn] = value;
                }
            }

            /// <summary>
            ///Gets or sets the value for the QuotaSpeedDownload field in the User table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public long QuotaSpeedDownload
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    try
                    {
                        return ((long)(this[this.userTable.QuotaSpeedDownloadColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column 'QuotaSpeedDownload' in table 'User' is DBNull.", e);
                    }
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this[this.userTable.QuotaSpeedDownloadColumn] = value;
                }
            }

            /// <summary>
            ///Gets or sets the value for the QuotaSpeedUpload field in the User table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public long QuotaSpeedUpload
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    try
                    {
                        return ((long)(this[this.userTable.QuotaSpeedUploadColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column 'QuotaSpeedUpload' in table 'User' is DBNull.", e);
                    }
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this[this.userTable.QuotaSpeedUploadColumn] = value;
                }
            }

            /// <summary>
            ///Gets or sets the value for the SSHTerminalEnabled field in the User table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool SSHTerminalEnabled
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return ((bool)(this[this.userTable.SSHTerminalEnabledColumn]));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this[this.userTable.SSHTerminalEnabledColumn] = value;
                }
            }

            /// <summary>
            ///Gets or sets the value for the HTTPEnabled field in the User table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool HTTPEnabled
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return ((bool)(this[this.userTable.HTTPEnabledColumn]));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this[this.userTable.HTTPEnabledColumn] = value;
                }
            }

            /// <summary>
            ///Gets or sets the value for the HTTPSEnabled field in the User table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool HTTPSEnabled
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return ((bool)(this[this.userTable.HTTPSEnabledColumn]));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this[this.userTable.HTTPSEnabledColumn] = value;
                }
            }

            /// <summary>
            ///Gets or sets the value for the Permissions field in the User table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public string Permissions
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    try
                    {
                        return ((string)(this[this.userTable.PermissionsColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column 'Permissions' in table 'User' is DBNull.", e);
                    }
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this[this.userTable.PermissionsColumn] = value;
                }
            }

            /// <summary>
            ///Gets or sets the value for the ExpiryDate field in the User table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.DateTime ExpiryDate
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    try
                    {
                        return ((global::System.DateTime)(this[this.userTable.ExpiryDateColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column 'ExpiryDate' in table 'User' is DBNull.", e);
                    }
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this[this.userTable.ExpiryDateColumn] = value;
                }
            }

            /// <summary>
            ///Gets or sets the value for the ChangeSetID field in the User table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Guid ChangeSetID
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    try
                    {
                        return ((global::System.Guid)(this[this.userTable.ChangeSetIDColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column 'ChangeSetID' in table 'User' is DBNull.", e);
                    }
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this[this.userTable.ChangeSetIDColumn] = value;
                }
            }

            /// <summary>
            ///Gets or sets the value for the SSHForwardingEnabled field in the User table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool SSHForwardingEnabled
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return ((bool)(this[this.userTable.SSHForwardingEnabledColumn]));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this[this.userTable.SSHForwardingEnabledColumn] = value;
                }
            }

            /// <summary>
            ///Gets or sets the value for the JSSEnabled field in the User table.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public bool JSSEnabled
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return ((bool)(this[this.userTable.JSSEnabledColumn]));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    this[this.userTable.JSSEnabledColumn] = value;
                }
            }
        }
    }
}

#region Row Definitions

namespace EnterpriseDT.Net.FtpServer.Config
{
    public partial class ConfigDataSet
    {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class UserRow
        {
            /// <summary>
            ///Indidcates whether the user is used by an authenticator.
            ///</summary>
            public bool IsUsedByAuthenticator
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return ((ConfigDataSet)
                        this.Table.DataSet).Authenticator.Select(
                        "UserID='" + this.UserID + "'").Length > 0;
                }
            }

            /// <summary>
            ///Indidcates whether the user authenticates using Windows.
            ///</summary>
            public bool IsWindowsUser
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return this.AuthenticationTypeID ==
                        global::UserAuthentication.AuthenticationType.WINDOWS.GetCode();
                }
            }

            public SiteUserRow this[SiteRow siteRow]
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    foreach (SiteUserRow row in GetSiteUserRows())
                    {
                        if (object.ReferenceEquals(row.SiteRow, siteRow))
                        {
                            return row;
                        }
                    }

                    return null;
                }
            }

            public MembershipRow this[GroupRow groupRow]
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    foreach (MembershipRow row in GetMembershipRows())
                    {
                        if (object.ReferenceEquals(row.GroupRow, groupRow))
                        {
                            return row;
                        }
                    }

                    return null;
                }
            }

            public SiteUserRow[] EnabledSiteUserRows
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    List<SiteUserRow> rows =
                        new List<SiteUserRow>();

                    foreach (SiteUserRow row in this.GetSiteUserRows())
                    {
                        if (row.Enabled == true)
                        {
                            rows.Add(row);
                        }
                    }

                    return rows.ToArray();
                }
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public bool CanDelete(out string reason)
            {
                string message = this.UserName + "cannot be deleted because it is the {0} user for {1}.";

                reason = null;

                if (this.IsAnonymousUser)
                {
                    reason = string.Format(
                        message, "anonymous",
                        "a site");
                }
                else if (this.IsExtensionUser)
                {
                    reason = string.Format(
                        message, "extension",
                        "a site");
                }
                else if (this.IsUsedByAuthenticator)
                {
                    reason = string.Format(
                        message, "log-in-as",
                        "an authenticator");
                }

                return reason == null;
            }

            public string Sites
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    StringBuilder builder = new StringBuilder();

                    SiteUserRow[] siteUserRows =
                        this.GetSiteUserRows();
                    if (siteUserRowComparison == null)
                    {
                        siteUserRowComparison = new Comparison<SiteUserRow>(CompareSiteUsersBySiteName);
                    }
                    Array.Sort<SiteUserRow>(siteUserRows, siteUserRowComparison);

                    foreach (SiteUserRow siteUserRow in siteUserRows)
                    {
                        if (siteUserRow.Enabled == true)
                        {
                            if (builder.Length > 0)
                            {
                                builder.Append(",");
                            }

                            builder.Append(siteUserRow.SiteRow.Name);
                        }
                    }

                    return builder.ToString();
                }
            }

            public string Groups
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    StringBuilder builder = new StringBuilder();

                    MembershipRow[] membershipRows =
                        this.GetMembershipRows();
                    if (membershipRowComparison == null)
                    {
                        membershipRowComparison = new Comparison<MembershipRow>(CompareMembershipsByGroupName);
                    }
                    Array.Sort<MembershipRow>(membershipRows, membershipRowComparison);

                    foreach (MembershipRow membershipRow in membershipRows)
                    {
                        if (builder.Length > 0)
                        {
                            builder.Append(",");
                        }

                        builder.Append(membershipRow.GroupRow.Name);
                    }

                    return builder.ToString();
                }
            }

            public NodeRow[] OwnedNodeRows
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return this.GetNodeRows();
                }
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string ToString()
            {
                return this.UserName;
            }

            /// <summary>
            ///Indicates whether the user is the anonymous user of a site.
            ///</summary>
            public bool IsAnonymousUser
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return this.GetSiteRows().Length > 0;
                }
            }

            private static Comparison<SiteUserRow> siteUserRowComparison;

            private static Comparison<MembershipRow> membershipRowComparison;

            private static int CompareSiteUsersBySiteName(SiteUserRow x, SiteUserRow y)
            {
                return string.Compare(x.SiteRow.Name, y.SiteRow.Name, StringComparison.CurrentCultureIgnoreCase);
            }

            private static int CompareMembershipsByGroupName(MembershipRow x, MembershipRow y)
            {
                return string.Compare(x.GroupRow.Name, y.GroupRow.Name, StringComparison.CurrentCultureIgnoreCase);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ServerRow
        {
            /// <summary>
            ///The server's IP addresses (the comma-separated IPAddresses field).
            ///</summary>
            public string[] IPAddressArray
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    if (this.IsIPAddressesNull() || this.IPAddresses.Length == 0)
                    {
                        return new string[0];
                    }
                    return this.IPAddresses.Split(',');
                }
            }

            /// <summary>
            ///Sets the IPAddresses field to the addresses of this machine (LocalAddress: its interfaces' IPv4 addresses, loopback included) and returns them.
            ///</summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public List<string> SetIPAddressesToLocal()
            {
                List<string> addresses = new List<string>(global::EnterpriseDT.Net.FtpServer.Utility.LocalAddress.GetLocalAddresses());
                string joined = string.Join(",", addresses.ToArray());
                if (this.IsIPAddressesNull() || this.IPAddresses != joined)
                {
                    this.IPAddresses = joined;
                }
                return addresses;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class IPFilterRuleRow
        {
            /// <summary>
            ///The rule as the IP filters give it for the reason of a decision, e.g. "Deny 10.0.0.1".
            ///</summary>
            public override string ToString()
            {
                return string.Format("{0} {1}", (EnterpriseDT.Net.FtpServer.Core.IPFilterAction)this.Action, this.Mask);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class SiteRow
        {
            /// <summary>
            ///The ServerSite row of this site on the given server, or null.
            ///</summary>
            public ServerSiteRow this[System.Guid serverID]
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    foreach (ServerSiteRow row in GetServerSiteRows())
                    {
                        if (row.ServerID == serverID)
                        {
                            return row;
                        }
                    }

                    return null;
                }
            }

            /// <summary>
            ///Interfaces FTP and FTPS listen on this machine, or null for all.
            ///</summary>
            public string[] FTPInterfaces
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return GetInterfaces("FTPInterfaces"); }
            }

            /// <summary>
            ///Interfaces SFTP listens on this machine, or null for all.
            ///</summary>
            public string[] SFTPInterfaces
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return GetInterfaces("SFTPInterfaces"); }
            }

            /// <summary>
            ///Interfaces HTTP and HTTPS listen on this machine, or null for all.
            ///</summary>
            public string[] HTTPInterfaces
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return GetInterfaces("HTTPInterfaces"); }
            }

            private string[] GetInterfaces(string columnName)
            {
                ServerSiteRow serverSiteRow = this[((ConfigDataSet)this.Table.DataSet).ServerID];
                if (serverSiteRow == null || serverSiteRow.IsNull(columnName))
                {
                    return null;
                }
                return ((string)serverSiteRow[columnName]).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class SyncInfoRow
        {
            /// <summary>
            ///The change-set last synchronized (no relation is declared between the two tables).
            ///</summary>
            public ChangeSetRow ChangeSetRow
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return ((ConfigDataSet)this.Table.DataSet).ChangeSet.FindByChangeSetID(this.ChangeSetID);
                }
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ChangeSetRow
        {
            /// <summary>
            ///Indicates whether any row of another table refers to this change-set.
            ///</summary>
            public bool HasChildRows
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    foreach (global::System.Data.DataRelation relation in this.Table.ChildRelations)
                    {
                        if (this.GetChildRows(relation).Length > 0)
                        {
                            return true;
                        }
                    }

                    return false;
                }
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class UserRow
        {
            /// <summary>
            ///Indicates whether the user is the extension user of a site.
            ///No column or relation of the configuration names an extension user,
            ///so no user is one.
            ///</summary>
            public bool IsExtensionUser
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return false;
                }
            }

            /// <summary>
            ///Called by the data set when a SiteUserRow of this user changes.
            ///The User table has no RunAsDefault column, so there is nothing to update.
            ///</summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal void RunAsDefaultChanged(object sender, global::System.Data.DataRowChangeEventArgs e)
            {
            }

            /// <summary>
            ///Called by the data set after a change to this row has been committed.
            ///Checks on the new values are made before the change (OnUserRowChanging),
            ///so nothing remains to be done here.
            ///</summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal void OnRowChanged(object sender, global::System.Data.DataRowChangeEventArgs e)
            {
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ServerRow
        {
            /// <summary>
            ///Called by the data set after a change to this row has been committed.
            ///Nothing is derived from a server row's values, so nothing remains to be done here.
            ///</summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal void OnChanged(object sender, global::System.Data.DataRowChangeEventArgs e)
            {
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class NodeRow
        {
            /// <summary>
            ///Raised after a change to this row.
            ///</summary>
            public event global::System.Data.DataRowChangeEventHandler RowChanged;

            /// <summary>
            ///Called by the data set after a change to this row; passes the change on
            ///to the listeners of this row. The Node table has no prototype or
            ///read-only inheritance columns, so nothing is propagated to sub-nodes.
            ///</summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal void PrototypeChanged(object sender, global::System.Data.DataRowChangeEventArgs e)
            {
                global::System.Data.DataRowChangeEventHandler handler = this.RowChanged;
                if (handler != null)
                {
                    handler(sender, e);
                }
            }
        }
    }
}
#endregion
