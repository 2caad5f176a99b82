using System;
using System.Security;

using System.Collections.Generic;
using System.Diagnostics;
using EnterpriseDT.Net.FtpServer.Config;
using EnterpriseDT.Net.FtpServer.Core;
using ConfigUserNode = EnterpriseDT.Net.FtpServer.Config.ConfigDataSet.UserRow;
using ConfigGroupNode = EnterpriseDT.Net.FtpServer.Config.ConfigDataSet.GroupRow;
using EnterpriseDT.Net.FtpServer.FileSystem;
using UserAccounts;
using UserSessions;
using FtpUserAccounts;
using VirtualFileSystem;
using FtpAccessRequest = GroupAdapters.FtpAccessRequest;
using UserNameValidation = AccountAuthentication.UserNameValidation;
using EnterpriseDT.Net.FtpServer.Utility;

using EnterpriseDT.Util.Debug;

namespace UserManagement
{
	/// <summary>
	/// Manages users and groups
	/// </summary>
	internal class UserManager
	{
		Logger logger;
		Server server;
		public UserManager(Server s)
		{
			this.logger = Logger.GetLogger("UserManager");
			server = s;           
		}
		public Server Server
		{
			get { return server; }
		}
		public ServerUser[] GetAllUsers()
		{
			List<ServerUser> users = new List<ServerUser>();
			foreach (ConfigUserNode cfgUser in server.GetConfig().User)
			{
				users.Add(GetUserAccount(cfgUser.UserID));
			}
			return users.ToArray();
		}

        /// <summary>
        /// Finds the user with the given user name on the specified site, first
        /// among the configured users and then through the authentication extensions.
        /// </summary>
        /// <param name="site">The FTP site</param>
        /// <param name="session">The session the user is logging in on</param>
        /// <param name="user">The user name</param>
        /// <returns>The user object, or <b>null</b> if no user exists
        /// by that name on that site</returns>
        public UserAccountBase FindUser(Site site, BaseFtpSession session, string user)
        {
            UserAccountBase result = null;
            if ((result = GetSpecifiedUser(site, user)) != null)
            {
                if (result.IsAnonymous() && site.Server.GetConfig().ConfigEdition == EnterpriseDT.Util.License.Edition.Free)
                {
                    throw new ConfigException("User, {0}, is a Windows user, which is not supported in CompleteFTP Free Edition", result.UserName);
                }
                return result;
            }
            if (site.Server.GetConfig().ConfigEdition == EnterpriseDT.Util.License.Edition.Free)
            {
                return null;
            }
            try
            {
                if ((result = GetExtensionUser(site, session, user)) != null)
                {
                    return result;
                }
            }
            catch (Exception ex)
            {
                logger.Error("Error while querying for Extension user", ex);
            }
            return null;
        }

        public string GetUserName(Guid userID)
        {
            ConfigUserNode cfgUser = server.GetConfig().User.FindByUserID(userID);
            if (cfgUser == null)
            {
                return null;
            }
            return cfgUser.UserName;
        }

        public string GetGroupName(Guid groupID)
        {
            ConfigGroupNode cfgGroup = server.GetConfig().Group.FindByGroupID(groupID);
            if (cfgGroup == null)
            {
                return null;
            }
            return cfgGroup.Name;
        }

        /// <summary>
        /// Gets the configuration object for the user with the given user ID
        /// </summary>
        /// <param name="userID">The user ID to get the configuration for</param>
        /// <returns>The configuration object, or <b>null</b> if there is no 
        /// user with the given user ID</returns>
        public ServerUser GetUserAccount(Guid userID)
        {
            ConfigUserNode cfgUser = server.GetConfig().User.FindByUserID(userID);
            if (cfgUser == null)
            {
                return null;
            }
            return new ServerUser(cfgUser);
        }
        /// <summary>
        /// Gets the configuration object for the user with the given user name
        /// </summary>
        /// <param name="user">The user name to get the configuration for</param>
        /// <returns>The configuration object, or <b>null</b> if there is no 
        /// user with the given user name</returns>
        public ServerUser GetUserAccount(string user)
        {
            if (user == null || user.Trim() == "")
            {
                return null;
            }
            logger.Debug("GetUserConfig: user={0}", user);
            ConfigUserNode[] cfgUsers = (ConfigUserNode[]) server.GetConfig().User.Select("UserName='"+ConfigDataSet.Escape(user)+"'");
            if (cfgUsers.Length > 1)
            {
                throw new ConfigException("There are multiple users with the user-name, {0}.", user);
            }
            if (cfgUsers.Length == 1)
            {
                return GetUserAccount(cfgUsers[0].UserID);
            }
            else
            {
                return null;
            }
        }

		/// <summary>
		/// Gets the <see cref="UserAccountBase"/> object that represents the
		/// default user configured in the FTP settings of the site.
		/// </summary>
		/// <param name="site">The FTP Site</param>
		/// <returns>The user object, or <b>null</b> if there is no such user</returns>
		public UserAccountBase GetDefaultUser(Site site)
		{
			return GetCachedUser(site, site.GetFtpSettings().GetDefaultUserID());
		}

        /// <summary>
		/// Gets the <see cref="UserAccountBase"/> object that represents the user
		/// <paramref name="user"/> configured for the specified FTP site.
		/// </summary>
		/// <param name="site">The FTP site</param>
		/// <param name="user">The user name</param>
		/// <returns>The user object, or <b>null</b> if no user exists
		/// by that name on that site</returns>
		private UserAccountBase GetSpecifiedUser(Site site, string user)
		{
            UserAccountBase result;
			logger.Debug("GetSpecifiedUser: user={0}", user);
			ConfigUserNode[] cfgUsers = (ConfigUserNode[]) server.GetConfig().User.Select("UserName='"+ConfigDataSet.Escape(user)+"'");
			if (cfgUsers.Length > 1) 
			{
				throw new ConfigException("There are multiple users with the user-name, {0}.", user);
			}

            // Windows users are referenceable by their unqualified IDs
            if (cfgUsers.Length == 0 && WindowsUserTools.GetDomainPart(user) == null && !string.IsNullOrEmpty(site.Configuration.DefaultDomain))
            {
                string unqualifiedUser = user;
                user = site.Configuration.DefaultDomain + "\\" + user;
                logger.Debug("'{0}' not found - trying default Windows domain '{1}'", unqualifiedUser, user);
                cfgUsers = (ConfigUserNode[])server.GetConfig().User.Select("UserName='" + ConfigDataSet.Escape(user) + "'");
            }
            if (cfgUsers.Length == 1)
            {
                result = GetCachedUser(site, cfgUsers[0].UserID);
            }
            else
            {
                logger.Debug("'{0}' not found", user);
                result = null;
            }
            return result;
		}

		/// <summary>
		/// Gets the <see cref="UserAccountBase"/> object that represents the user
		/// with ID, <paramref name="userID"/> in the specified site.
		/// </summary>
		/// <param name="site">The FTP site</param>
		/// <param name="userID">The ID of the user</param>
		/// <returns>The user object or <b>null</b> if there is no such user</returns>
		internal UserAccountBase GetCachedUser(Site site, Guid userID)
		{
            string userIDString = userID.ToString();
			logger.Debug("GetUserByID: user={0}", userIDString);
			
			lock (site.GetUserCache())
			{
				if (userID == SystemGuids.ScriptUserConfig)
				{
					logger.Debug("Creating new script user: {0}", userIDString);
					UserAccountBase scriptUser = new UserDelegation.DelegatingUser(this, new ScriptAccount.ScriptUser(), userIDString);
					site.GetUserCache()[userIDString] = scriptUser;
					return scriptUser;
				}
				if (!site.GetUserCache().ContainsKey(userIDString))
				{
					logger.Debug("Creating new SpecifiedUser: {0}", userIDString);
					ConfigUserNode cfgUser = server.GetConfig().User.FindByUserID(userID);
					if (cfgUser == null)
						return null;
					UserAccountBase specifiedUser = new UserDelegation.DelegatingUser(this, new ServerUser(cfgUser), userIDString);
					site.GetUserCache()[userIDString] = specifiedUser;
					return specifiedUser;
				}
				logger.Debug("Retrieved user from cache: {0}", userIDString);
				return site.GetUserCache()[userIDString];
			}
		}

        /// <summary>
        /// Gets the <see cref="UserAccountBase"/> object that represents
        /// <paramref name="user"/> if this user is allowed to access the
        /// specified site through an authentication extension.
        /// </summary>
        /// <remarks>
        /// If the configured authentication extensions do not recognise the
        /// username given, then this method returns <b>null</b>.
        /// </remarks>
        /// <param name="site">The FTP site</param>
        /// <param name="session">The session the user is logging in on</param>
		/// <param name="user">The user name</param>
        /// <returns>The user object, or <b>null</b> if no user exists
        /// by that name on that site</returns>
        private UserAccountBase GetExtensionUser(
            Site site, 
            BaseFtpSession session, 
            string user)
        {
            logger.Debug("GetExtensionUser: user={0}", user);
            string[] plugins = site.Server.PlugInManager.
                GetPlugInNamesByType((int)PlugInType.Authenticator);
            foreach (string plugin in plugins)
            {
                try
                {
                    // get or create Authenticator object from plug-in name
                    Authenticator authenticator;
					lock (session.GetPlugInsDictionary()) 
					{
						authenticator = (Authenticator)
							session.GetPlugIn(plugin);
						if ( authenticator == null )
						{
							authenticator = (Authenticator)
								site.Server.PlugInManager.CreateAuthenticator(session, 
								 session.SiteID, plugin, false);
							if (authenticator == null)
							{
								logger.Debug(
								 "Authenticator {0} is not enabled on site {1}",
								 plugin, site.Name);
								// Next PlugIn;
								continue;
							}
							session.AddPlugIn(plugin, authenticator);
						}
					}

                    // check for match
                    UserNameValidation testUser = 
						new UserNameValidation(session, user, session.Site.Configuration.DefaultDomain);
                    logger.Debug(
						"Checking username, {0}, against authentication extension, {1}", 
						user, plugin);
                    
					// Check the user-name given against and
					// authentication extension
                    authenticator.CheckUserName(testUser);

                    // If username matches, return User object
                    if (testUser.IsValidUserName)
                    {
                        logger.Debug(
							"Username validated by authentication extension {0}",
							plugin);
                        String templateUser =
                            (authenticator.TemplateUserName != null) ?
                            authenticator.TemplateUserName :
                            authenticator.LogInAsUserName;
					
                        // Template user configuration data
                        ServerUser templateUserData = GetUserAccount(templateUser);
                        if (templateUserData == null)
                        {
                            logger.Warn(
								"Extension template user, {0}, not found, using default", 
								null, templateUser);
                            templateUserData = 
                                GetUserAccount(SystemGuids.ExtensionUser);
                        }
                        if (templateUserData.Enabled == false)
                        {
                            logger.Warn(
								"User {0} disabled - this is the template user for authentication extension {1}", 
                                null, templateUserData.UserName, plugin);
                            continue;
                        }
						if (IsRecordExpired(templateUserData)) 
						{
							logger.Warn(
								"User {0} expired on {1}",
								null, templateUserData.UserName, templateUserData.ExpiryDate);
							continue;
						}

						// Authenticator used to test credentials
						session.Authenticator = authenticator;

                        // Key in cache of extension user objects
                        string key = templateUserData.UserID +
                            "\t" + user;

                        // Get User instance from cache, or create new
					    lock(site.GetUserCache())
					    {
						    if (!site.GetUserCache().ContainsKey(key))
						    {
							    logger.Debug("Creating new ExtensionUser: {0}", key);
							    UserAccountBase result = new AccountAuthentication.SessionUser(this, templateUserData, key, user);
							    site.GetUserCache()[key] = result;
							    return result;
						    }
						    logger.Debug(
							    "Retrieved user from cache: {0}", key);
						    return site.GetUserCache()[key];
					    }
                    }
                }
                catch (Exception ex)
                {
                    logger.Error("Plugin {0} failed - trying next plugin", ex, plugin);
                }
            }
            return null; // No match
        }

        public bool IsUserExpired(UserAccountBase user)
        {
            return IsRecordExpired(user.InnerUser());
        }

        public bool IsRecordExpired(IFtpUserAccount user)
        {
            return server.GetConfig().ConfigEdition != EnterpriseDT.Util.License.Edition.Free && user.ExpiryDate < DateTime.UtcNow;
        }

		/// <summary>
		/// Computes the effective permissions for a user
		/// </summary>
		/// <param name="user">The user</param>
		/// <param name="virtualObject">The virtual file system object</param>
		/// <param name="session">The session</param>
		/// <param name="site">The FTP site</param>
		/// <returns>The effective permissions for the user</returns>
		public EffectivePermissions GetEffectivePermissions(IFtpUserAccount user, VirtualPath virtualObject,
            ISession session, Site site)
		{
			IFileSystemNode fileSystemObject = virtualObject.GetFileSystemNode(session);
			if (user.CheckAccess(FindGroupById(SystemGuids.AdminsGroup)))
			{
				return new EffectivePermissions(PermissionBits.All);
			}
			else if (user.HasWindowsAuthorization() && virtualObject.GetAdapter(session).HandlesPermissions)
            {
                    return new EffectivePermissions(PermissionBits.All)
                        .And(user.Permissions.PermissionBits)
                        .And(site.Permissions.PermissionBits);
            }
			else
			{
				NodePermissions rawPermissions = fileSystemObject.GetAppliedPermissions(session);
				bool isOwner = rawPermissions.OwnerID == user.UserID;
                bool isPrimaryGroup = user.CheckAccess(site.UserManager.FindGroupById(rawPermissions.GroupID));
				EffectivePermissions result;
				result = rawPermissions.GetEffectivePermissions(isOwner, isPrimaryGroup);
				result = result.And(user.Permissions.PermissionBits);
				result = result.And(site.Permissions.PermissionBits);
				return result;
			}
		}
        internal void RemoveCachedUser(Site site, UserAccountBase user)
        {
            lock (site.GetUserCache())
            {
                site.GetUserCache().Remove(user.GetIdentifier());
            }
        }
        #region Groups
        /// <summary>
        /// Gets the configuration object for the group with the given group name
        /// </summary>
        /// <param name="group">The group name to get the configuration for</param>
        /// <returns>The configuration object, or <b>null</b> if there is no 
        /// group with the given group name</returns>
        public FtpAccessRequest FindGroupByName(string group)
        {
            ConfigGroupNode[] cfgGroups = (ConfigGroupNode[])server.GetConfig().Group.Select("Name='" + ConfigDataSet.Escape(group) + "'");
            if (cfgGroups.Length == 1)
            {
                return FindGroupById(cfgGroups[0].GroupID);
            }
            else if (cfgGroups.Length == 0)
            {
                return null;
            }
            else
            {
                throw new ConfigException("There are multiple groups with the group-name, {0}.", group);
            }
        }        
        /// <summary>
        /// Gets the configuration object for the group with the given group ID
        /// </summary>
        /// <param name="groupID">The group ID to get the configuration for</param>
        /// <returns>The configuration object, or <b>null</b> if there is no 
        /// group with the given group ID</returns>
        public FtpAccessRequest FindGroupById(Guid groupID)
        {
            ConfigGroupNode cfgGroup = server.GetConfig().Group.FindByGroupID(groupID);
            if (cfgGroup == null)
            {
                return null;
            }
            return new FtpAccessRequest(cfgGroup);
        }

        public FtpAccessRequest[] GetAllGroups()
        {
            int count = server.GetConfig().Group.Count;
            FtpAccessRequest[] groups = new FtpAccessRequest[count];
            for (int i = 0; i < count; i++)
            {
                ConfigGroupNode cfgGroup = server.GetConfig().Group[i];
                groups[i] = new FtpAccessRequest(cfgGroup);
            }
            return groups;
        }
        #endregion
	}
}
