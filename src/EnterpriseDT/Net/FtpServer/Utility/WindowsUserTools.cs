/*
 * Looks up Windows accounts through System.DirectoryServices, using the WinNT provider for the
 * local machine and LDAP for a directory host. Each lookup opens a DirectoryEntry or
 * DirectorySearcher, walks the user entries it finds and builds WindowsUserInfo objects. Building
 * an object always follows the same order: the SID is read directly, then GetWindowsUserProperty
 * and SetWindowsUserProperty copy each named directory property onto the WindowsUserInfo property
 * of the same or a mapped name, using reflection. Group checks resolve to local or domain
 * membership depending on the domain argument. Account names of the form "domain\account" are
 * split on a backslash, but the methods do not all split the same way.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.DirectoryServices;
using EnterpriseDT.Util.Debug;
using EnterpriseDT.Util;

namespace EnterpriseDT.Net.FtpServer.Utility
{
    /// <summary>
    /// Exception indicating a problem with the Active Directory
    /// </summary>
    public class ActiveDirectoryException : Exception
    {
        /// <summary>
        /// Create a new exception
        /// </summary>
        /// <param name="message">the exception message</param>
        public ActiveDirectoryException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// Windows user tools.
    /// </summary>
    class WindowsUserTools
    {
        /// <summary>
        /// Logger
        /// </summary>
        private static Logger logger = Logger.GetLogger("WindowsUserTools");

        /// <summary>
        /// Gets the specified local Windows user
        /// </summary>
        /// <param name="username">
        /// the name of the user
        /// </param>
        /// <returns>
        /// Windows user info object, or <code>null</code> if not found
        /// </returns>
        public static WindowsUserInfo FindLocalUser(string username)
        {
            // check user name
            if (username.IndexOfAny("\"/\\[]:;|=,+*?<>".ToCharArray()) >= 0)
            {
                // Names containing any of these characters are rejected before anything is bound,
                // so they never reach the WinNT path or the name comparison below.
                throw new ArgumentException("Invalid Windows user-name: " + username);
            }

            // fetch machine names
            MachineInfo oLocalMachineNames = new MachineInfo(
                Environment.MachineName);

            // look up user
            using (DirectoryEntry deDomain = new DirectoryEntry(string.Format(
                "WinNT://{0}/{1}", oLocalMachineNames.DomainName, oLocalMachineNames.LocalAccountName())))
            {
                // The WinNT provider is walked child by child rather than searched, so the cost
                // grows with the number of entries on the machine, including groups and services.
                foreach (DirectoryEntry deUser in deDomain.Children)
                {
                    // The finally block disposes each child even when the method returns from
                    // inside the loop with a match.
                    try
                    {
                        // Children that are not users are skipped without reading any properties.
                        // Reading UserFlags or Name from them would throw, because both are read
                        // as required.
                        if (deUser.SchemaClassName == "User")
                        {
                            // get data from user DirectoryEntry
                            UserFlag userFlags = (UserFlag)GetWindowsUserProperty(
                                "UserFlags", deUser, true);
                            // The comparison below uses string ==, which is ordinal and
                            // case-sensitive. "Bob" does not match an account named "bob".
                            string accountName = (string)GetWindowsUserProperty(
                                "Name", deUser, true);

                            // is this the one we're looking for?
                            if (username == accountName     // found user name
                                // is user account
                                && ((userFlags & UserFlag.NormalAccount) == UserFlag.NormalAccount)
                                // and is not disabled
                                && ((userFlags & UserFlag.AccountDisabled) == 0))
                            {
                                // yes

                                // construct new user info
                                WindowsUserInfo userInfo = new WindowsUserInfo();
                                // UserFlags and the SID are set directly. The remaining properties
                                // go through reflection by name, so each name must exist as a
                                // settable property on WindowsUserInfo.
                                userInfo.UserFlags = userFlags;
                                userInfo.Sid = (byte[])GetWindowsUserProperty(
                                    "objectSid", deUser, true);
                                // Name is the only required property here. The optional ones
                                // become null when the entry lacks them.
                                SetWindowsUserProperty("Name", userInfo, deUser, true);
                                SetWindowsUserProperty("FullName", userInfo, deUser, false);
                                SetWindowsUserProperty("Description", userInfo, deUser, false);
                                SetWindowsUserProperty("HomeDirectory", userInfo, deUser, false);
                                SetWindowsUserProperty("LastLogin", userInfo, deUser, false);
                                SetWindowsUserProperty("PrimaryGroupID", userInfo, deUser, false);
                                // Returns the first enabled normal account whose name matches.
                                // Later children are not examined.
                                return userInfo;
                            }
                        }
                    }
                    finally
                    {
                        deUser.Dispose();
                    }
                }
                // Reached when no child matched, or when the matching account was disabled or was
                // not a normal account.
                return null; // not found
            }
        }

        /// <summary>
        /// Gets the Windows user info for the specified Active Directory user
        /// </summary>
        /// <param name="hostname">a LDAP host name</param>
        /// <param name="username">name of the user to fetch</param>
        /// <returns>user info, or <code>null</code> if user not found</returns>
        public static WindowsUserInfo FindDirectoryUser(string hostname, string username)
        {
            // The entry binds with the current process credentials, because no user or password is
            // passed.
            using (DirectoryEntry deDC = new DirectoryEntry(String.Format("LDAP://{0}", hostname)))
            {
                // Subtree scope searches the whole directory below the bound entry, not just its
                // immediate children.
                using DirectorySearcher oSearcher = new DirectorySearcher(deDC);
                oSearcher.SearchScope = SearchScope.Subtree;

                // fetch 500 entries at a time, to
                // support result sets larger than 1000 records
                oSearcher.PageSize = 500;

                // follow referrals
                oSearcher.ReferralChasing = ReferralChasingOption.All;

                // list only the required properties
                oSearcher.PropertiesToLoad.AddRange(
                    new string[]{
						"Name", 
						"FullName", 
						"Description", 
						"HomeDirectory", 
						"LastLogin"}
                    );

                // escape filter special characters
                string escapedUsername = username.Replace("\\", "\\5c").Replace("*", "\\2a")
                    .Replace("(", "\\28").Replace(")", "\\29").Replace("\0", "\\00");

                // The escaping above replaces the backslash first. If it ran later, the
                // backslashes introduced by the other escapes would themselves be escaped again,
                // so "(" would end up as "\5c28" instead of "\28".
                oSearcher.Filter = string.Format(
                    "(&(ObjectClass=user)(objectCategory=person)(Name={0}))", escapedUsername);
                // FindOne returns only the first match. If several person objects share the Name,
                // which one is returned depends on the directory.
                SearchResult oResult = oSearcher.FindOne();
                if (oResult != null)
                {
                    // Properties are read from the entry bound here, not from the search result.
                    DirectoryEntry deUser = oResult.GetDirectoryEntry();
                    try
                    {
                        // Unlike the local lookup, UserFlags is not read, and disabled accounts
                        // are not filtered out.
                        WindowsUserInfo userInfo = new WindowsUserInfo();
                        userInfo.Sid = (byte[])GetWindowsUserProperty("objectSid", deUser, true);
                        // The directory's sAMAccountName becomes WindowsUserInfo.Name, while the
                        // search itself matched on the Name attribute.
                        SetWindowsUserProperty("sAMAccountName", "Name", userInfo, deUser, true);
                        SetWindowsUserProperty("FullName", userInfo, deUser, false);
                        SetWindowsUserProperty("Description", userInfo, deUser, false);
                        SetWindowsUserProperty("HomeDirectory", userInfo, deUser, false);
                        SetWindowsUserProperty("LastLogin", userInfo, deUser, false);
                        // The finally block still disposes deUser after the return value is
                        // computed.
                        return userInfo;
                    }
                    finally
                    {
                        if (deUser != null)
                            deUser.Dispose();
                    }
                }
                // The searcher found no matching person object.
                return null; // not found;
            }
        }
        
        /// <summary>
        /// Lists the users for the local machine.
        /// </summary>
        /// <returns>
        /// a <code>WindowsUserInfo</code> array of all non-system users on the local domain
        /// </returns>
        public static WindowsUserInfo[] GetLocalUsers()
        {
            // Applies the same normal-and-enabled filter as FindLocalUser, but collects every
            // match instead of stopping at the first.
            logger.Info("Retrieving local machine users");

            // Users are added in the order the WinNT provider returns its children. The list is
            // empty, not null, when no account qualifies.
            List<WindowsUserInfo> oLocalusers = new List<WindowsUserInfo>();
            // Only the entry for 513 is added, and nothing else in this method reads the
            // dictionary.
            Dictionary<int, string> oPrimaryGroups = new Dictionary<int, string>();
            oPrimaryGroups[513] = "Domain Users";

            // fetch machine names
            MachineInfo oLocalMachineNames = new MachineInfo(
                Environment.MachineName);

            // list users
            using (DirectoryEntry deDomain = new DirectoryEntry(string.Format(
                "WinNT://{0}/{1}", oLocalMachineNames.DomainName, oLocalMachineNames.LocalAccountName())))
            {
                // Each child is disposed in the finally block whether or not it is kept.
                foreach (DirectoryEntry deUser in deDomain.Children)
                {
                    try
                    {
                        // Only "User" entries are inspected. Reading the required UserFlags from
                        // other schema classes would throw.
                        if (deUser.SchemaClassName == "User")
                        {
                            // get data from user DirectoryEntry
                            UserFlag userFlags = (UserFlag)GetWindowsUserProperty(
                                "UserFlags", deUser, true);

                            // is this a normal user account?
                            if (((userFlags & UserFlag.NormalAccount) == UserFlag.NormalAccount)
                                // and is not disabled
                                && ((userFlags & UserFlag.AccountDisabled) == 0))
                            {
                                // construct new user info
                                WindowsUserInfo userInfo = new WindowsUserInfo();
                                // The fields are filled in the same order as in FindLocalUser, so
                                // both methods produce objects with the same populated properties.
                                userInfo.UserFlags = userFlags;
                                userInfo.Sid = (byte[])GetWindowsUserProperty(
                                    "objectSid", deUser, true);
                                SetWindowsUserProperty("Name", userInfo, deUser, true);
                                SetWindowsUserProperty("FullName", userInfo, deUser, false);
                                SetWindowsUserProperty("Description", userInfo, deUser, false);
                                SetWindowsUserProperty("HomeDirectory", userInfo, deUser, false);
                                SetWindowsUserProperty("LastLogin", userInfo, deUser, false);
                                SetWindowsUserProperty("PrimaryGroupID", userInfo, deUser, false);
                                // A failure reading a required property propagates out of the loop
                                // and discards all users collected so far.
                                oLocalusers.Add(userInfo);
                            }
                        }
                    }
                    finally
                    {
                        deUser.Dispose();
                    }
                }
                // The returned array is never null.
                return oLocalusers.ToArray();
            }
        }

        /// <summary>
        /// Lists Active Directory users for a specified domain
        /// </summary>
        /// <param name="hostname">a LDAP host name</param>
        /// <param name="username">the name of the user, to limit the search. This argument can include
        /// wildcards such as a starting and ending '*'.
        /// Null or empty string prevents filtering.</param>
        /// <param name="maxUsers">Maximum number of users to retrieve. 0 means unlimited</param>
        /// <param name="domainUsername">domain user name for quering with credentials</param>
        /// <param name="domainPassword">domain password for quering with credentials</param>
        /// <returns>an array of all users for the specified <code>domain</code></returns>
        public static WindowsUserInfo[] GetDomainUsers(
            string hostname, 
            string username, 
            int maxUsers,
            string domainUsername,
            string domainPassword)
        {
            // The credentials are normalised first. A value that is blank after trimming counts as
            // absent.
            logger.Info("Querying domain " + hostname + " for users");

            // trim empty credentials
            if(domainUsername != null)
            {
                // For example, "  admin " becomes "admin", and "   " becomes null.
                domainUsername = domainUsername.Trim();
                if(domainUsername == "")
                {
                    domainUsername = null;
                }
            }
            // The password is trimmed too, so leading or trailing spaces in it are dropped before
            // binding.
            if(domainPassword != null)
            {
                domainPassword = domainPassword.Trim();
                if(domainPassword == "")
                {
                    domainPassword = null;
                }
            }
            
            // Credentials are used only when both survive trimming. If either is missing, the bind
            // uses the process identity.
            DirectoryEntry deDC;
            if(domainUsername == null || domainPassword == null)
            {
                // Bind without explicit credentials.
                deDC = new DirectoryEntry(String.Format("LDAP://{0}", hostname));                
            }
            else
            {
                // Bind with the supplied account and password, using secure authentication.
                deDC = new DirectoryEntry(String.Format("LDAP://{0}", hostname),
                    domainUsername, domainPassword,
                    AuthenticationTypes.Secure);

            }

            // Both constructor branches feed this single using block, so the entry is disposed on
            // every path, including when an exception is thrown.
            using (deDC)
            {
                // allow read-only servers, keeping the secure authentication of the bind
                deDC.AuthenticationType |= AuthenticationTypes.ReadonlyServer;

                // search
                using DirectorySearcher oSearcher = new DirectorySearcher(deDC);
                // The search covers the whole subtree under the host's default naming context.
                oSearcher.SearchScope = SearchScope.Subtree;

                // fetch 500 entries at a time, to
                // support result sets larger than 1000 records
                oSearcher.PageSize = 500;

                // set size limit
                if (maxUsers > 0)
                {
                    // A value of 0 or less leaves the searcher's default size limit in place.
                    oSearcher.SizeLimit = maxUsers;
                }

                // follow referrals
                oSearcher.ReferralChasing = ReferralChasingOption.All;

                // list only the required properties
                oSearcher.PropertiesToLoad.AddRange(
                    new string[]{
						"sAMAccountName", 
						"displayName", 
						"description"
					});

                // The filter gains a sAMAccountName clause only when username is not null. When
                // username is null, every person user is returned.
                string userkey = "";
                // '*' is not in the reserved set passed below and is not escaped, so wildcards
                // such as "*smith*" still take effect in the filter.
                if (username != null)
                {
                    // The second argument lists the reserved characters handed to
                    // PrettyName.RemoveReservedChars.
                    username = PrettyName.RemoveReservedChars(
                        username, "\"/\\[]:;|=,+^?<>");

                    // limit length
                    if (username.Length > 104)
                        username = username.Substring(0, 104);

                    // escape parentheses
                    username = username.Replace("(", "\\28")
                        .Replace(")", "\\29");

                    // For example, "j(doe)" becomes "(sAMAccountName=j\28doe\29)" after the
                    // escaping above.
                    userkey = String.Format("(sAMAccountName={0})", username);
                }

                // With no user clause, the filter is
                // "(&(ObjectClass=user)(objectCategory=person))".
                oSearcher.Filter = string.Format(
                    "(&(ObjectClass=user)(objectCategory=person){0})", userkey);
                // found counts every result, and logSize counts results since the last progress
                // message.
                int found = 0;
                int logSize = 0;

                // Results are collected in the order FindAll enumerates them across pages.
                List<WindowsUserInfo> oUsers = new List<WindowsUserInfo>();

                // Paging at 500 lets FindAll go past the server's per-query result limit, while
                // SizeLimit still caps the total.
                using SearchResultCollection oResults = oSearcher.FindAll();
                foreach (SearchResult oResult in oResults)
                {
                    // Both counters advance before the entry is read, so a result that throws is
                    // still counted.
                    found++;
                    logSize++;

                    // Each result is bound to its own entry so that objectSid can be read as a
                    // required property.
                    DirectoryEntry deUser = oResult.GetDirectoryEntry();
                    try
                    {
                        // sAMAccountName is required. displayName and description are optional and
                        // become null when absent.
                        WindowsUserInfo oUserInfo = new WindowsUserInfo();
                        oUserInfo.Sid = (byte[])GetWindowsUserProperty(
                            "objectSid", deUser, true);
                        // sAMAccountName is mapped onto Name, and below, displayName onto FullName
                        // and description onto Description.
                        SetWindowsUserProperty(
                            "sAMAccountName", "Name", oUserInfo, deUser, true);
                        // Optional property: a missing displayName leaves FullName null instead of
                        // throwing.
                        SetWindowsUserProperty(
                            "displayName", "FullName", oUserInfo, deUser, false);
                        // Optional property: a missing description leaves Description null.
                        SetWindowsUserProperty(
                            "description", "Description", oUserInfo, deUser, false);

                        // modify username to contain domain name
                        oUserInfo.Name = hostname + "\\" + oUserInfo.Name;
                        // Before the user is added, Name was prefixed with the host argument. For
                        // example, host "dc1" and account "bob" give "dc1\bob".
                        oUsers.Add(oUserInfo);
                    }
                    finally
                    {
                        // Disposal happens in the finally block, so it runs even if reading a
                        // property throws.
                        if (deUser != null)
                        {
                            // Disposing each result's entry keeps directory connections from
                            // piling up during a long enumeration.
                            deUser.Dispose();
                        }
                    }

                    // A progress line is logged every 500 results. After 1200 users, "Retrieved
                    // 500" and "Retrieved 1000" have been logged.
                    if (logSize == 500)
                    {
                        logger.Debug("Retrieved " + found + " users");
                        // Only logSize resets, so found keeps the running total used in the
                        // messages.
                        logSize = 0;
                    }
                }
                // The returned array is never null, though it may be empty.
                return oUsers.ToArray();
            }
        }

        /// <summary>
        /// Gets the value of a Windows user property
        /// </summary>
        /// <param name="propertyName">the name of the property</param>
        /// <param name="userEntry">the user DirectoryEntry</param>
        /// <param name="throwIfNotFound">must the method throw if not found?</param>
        /// <returns>the property value, or <code>null</code> if not available</returns>
        private static object GetWindowsUserProperty(
            string propertyName, DirectoryEntry userEntry, bool throwIfNotFound)
        {
            // Three outcomes are possible: the first value of the property; null; or an
            // ArgumentException, but only when throwIfNotFound is true.
            if (userEntry.Properties.Contains(propertyName))
            {
                // A property that exists but has no values returns null even when throwIfNotFound
                // is true. Only a missing property or a failed read throws.
                if (userEntry.Properties[propertyName].Count > 0)
                {
                    // Only the first value of a multi-valued property is returned.
                    try
                    {
                        // Errors raised by the directory while reading the value are caught here.
                        return userEntry.Properties[propertyName][0];
                    }
                    catch (Exception ex)
                    {
                        // When the property is optional, the read error is swallowed and the
                        // method falls through to return null.
                        if (throwIfNotFound)
                            throw new ArgumentException(
                                "Error accessing Windows user property",
                                propertyName, ex);
                    }
                }
            }
            else if (throwIfNotFound)
            {
                // The property name is passed as the ArgumentException's parameter name, so the
                // message identifies which property was missing.
                throw new ArgumentException(
                    "Windows user property does not exist",
                    propertyName);
            }
            // Reached for an optional property that is missing, an empty property, or a property
            // whose read failed.
            return null;
        }

        /// <summary>
        /// Sets a Windows user property
        /// </summary>
        /// <param name="propertyName">the name of the property</param>
        /// <param name="userInfo">the user info structure to update</param>
        /// <param name="userEntry">the user DirectoryEntry</param>
        /// <param name="throwIfNotFound">must the method throw if not found?</param>
        private static void SetWindowsUserProperty(string propertyName, WindowsUserInfo userInfo,
            DirectoryEntry userEntry, bool throwIfNotFound)
        {
            // Used when the directory property and the WindowsUserInfo property have the same
            // name.
            SetWindowsUserProperty(propertyName, propertyName, userInfo, userEntry, throwIfNotFound);
        }

        /// <summary>
        /// Sets a Windows user property
        /// </summary>
        /// <param name="propertyName">the name of the user property</param>
        /// <param name="objectProperty">the name of the property on <code>userInfo</code></param>
        /// <param name="userInfo">the user info structure to update</param>
        /// <param name="userEntry">the user DirectoryEntry</param>
        /// <param name="throwIfNotFound">must the method throw if not found?</param>
        private static void SetWindowsUserProperty(string propertyName, string objectProperty,
            WindowsUserInfo userInfo, DirectoryEntry userEntry, bool throwIfNotFound)
        {
            // Any failure in reading or assigning is logged with both names and then rethrown
            // unchanged.
            try
            {
                // The value is assigned as returned, so the WindowsUserInfo property's type must
                // accept it. A type mismatch throws during SetValue.
                object value = GetWindowsUserProperty(propertyName, userEntry, throwIfNotFound);
                // get property and set value of property of same name
                userInfo.GetType().GetProperty(objectProperty).SetValue(userInfo, value,
                    new object[0]);
            }
            catch (Exception ex)
            {
                // If objectProperty names no public property, GetProperty returns null and the
                // following call throws a NullReferenceException. That exception is logged here
                // along with any other failure.
                logger.Error("SetWindowsUserProperty({0},{1}) failed", ex, new object[]{ propertyName, objectProperty});
                // The plain throw keeps the original stack trace for the caller.
                throw;
            }
        }

		/// <summary>
		/// Finds which of the specified security groups a specified user account is a member
		/// of. Both local and domain groups are checked. If a user is a member of multiple groups,
		/// the first match will be returned.
		/// </summary>
		/// <param name="username">the name of the user, with an optional domain name prefix</param>
		/// <param name="groups">a list of group names</param>
        /// <param name="domain">a domain name in which to search. Only local machine groups
        /// are checked if this is null or empty.</param>
        /// <returns>the first group the user is a member of, or <code>null</code> if the user is
        /// a member of none of the groups in <code>groups</code></returns>
        public static string FindMatchingGroup(string username, string[] groups, string domain)
		{
			// bare-bones username -- no domain
			if(username.Contains("\\") && username.LastIndexOf("\\") < username.Length-1)
            {
				// Only the part after the last backslash is kept. "dom\bob" becomes "bob", and
				// "a\b\c" becomes "c". A name ending in a backslash, such as "dom\", is left
				// unchanged.
				username = username.Substring(username.LastIndexOf("\\")+1);
            }

			// try local machine groups if no domain defined
			if(domain == null || domain.Trim() == "" || domain.Trim() == ".")
            {
				// A null, blank or "." domain selects local groups. Any other value is treated as
				// an LDAP domain or host.
				return FindUserGroupLocalMatch(username, groups);
            }
			
			// otherwise, go for the domain groups
			return FindUserGroupDomainMatch(username, groups, domain);
        }
        
		/// <summary>
		/// checks local machine groups for a specified user match
		/// </summary>
		/// <param name="username">the name of the user, with an optional domain name prefix</param>
		/// <param name="groups">a list of group names</param>
		/// <returns>the first group the user is a member of, or <code>null</code> if the user is
		/// a member of none of the groups in <code>groups</code></returns>
		private static string FindUserGroupLocalMatch(string username, string[] groups)
		{
			// Groups are tried in array order, so the first listed group that contains the user is
			// the one returned.
			foreach(string group in groups)
			{
				// The "." host in the WinNT path refers to the local machine.
				string path = string.Format(@"WinNT://./{0},group", group);
				// Errors are handled per group. A group that cannot be bound or enumerated is
				// logged and skipped, and the next group is tried.
				try
				{
					// The group entry is disposed whether the loop returns a match or finishes
					// without one.
					using(DirectoryEntry deGroup = new DirectoryEntry(path))
					{
						// Members returns COM objects. Each one is wrapped in a DirectoryEntry so
						// that its path can be read.
						foreach(object member in (IEnumerable)deGroup.Invoke("Members", new object[0]))
						{
							// Each member's wrapper is disposed, even when the method returns from
							// inside the loop.
							using(DirectoryEntry deMember = new DirectoryEntry(member))
							{
								// The account name is the last path segment. For example,
								// ".../DOM/bob" gives "bob".
								int pos = deMember.Path.LastIndexOf('/');
								// Only the final segment is compared, so accounts with the same
								// name from different domains or machines all match.
								string name = deMember.Path.Substring(pos + 1);
								// The comparison is ordinal and case-sensitive, so the username
								// must match the account's stored case.
								if(name == username)
								{
									// Returns the caller's group string as passed, not a name read
									// from the directory.
									return group;
								}
							}
						}
					}
				}
				catch(Exception ex)
				{
					// Logs the failure with the group name and moves on. No exception reaches the
					// caller.
					logger.Error(
						"Error while checking for membership of local group {0}", ex, new object[]{ group });
				}
			}
			// Null means no listed group contained the user, or every group failed to load.
			return null;
		}
        
		/// <summary>
		/// checks domain groups for a specified user match
		/// </summary>
		/// <param name="username">the name of the user, without a domain name prefix</param>
		/// <param name="groups">a list of group names</param>
		/// <param name="domain">the name of the domain to search for groups</param>
		/// <returns>the first group the user is a member of, or <code>null</code> if the user is
		/// a member of none of the groups in <code>groups</code></returns>
		private static string FindUserGroupDomainMatch(string username, string[] groups, string domain)
		{
			// The guard skips building the joined group list when debug logging is off.
			if(logger.DebugEnabled)
			{
				logger.Debug(
					"Checking if user {0} in domain {1} is a member of one of {2}",
					new object[]{ username, domain, string.Join(",", groups) });
			}

			// Binding uses the process credentials.
			using(DirectoryEntry deDomain = new DirectoryEntry("LDAP://" + domain))
			{
				// The user is located by sAMAccountName anywhere in the subtree below the domain
				// root.
				using DirectorySearcher deSearch = new DirectorySearcher(deDomain);
				deSearch.SearchScope = SearchScope.Subtree;
				// The backslash is escaped first so that the escapes added for '*', '(', ')' and
				// NUL are not escaped a second time.
				deSearch.Filter = string.Format("(SAMAccountName={0})", username.Replace("\\", "\\5c")
					.Replace("*", "\\2a").Replace("(", "\\28").Replace(")", "\\29").Replace("\0", "\\00"));

				// Only the first matching account is used.
				SearchResult deObjectFound = deSearch.FindOne();
				if(deObjectFound == null)
				{
					// Unlike the local check, a missing user is an error here, not a null result.
					throw new ActiveDirectoryException(
						string.Format("Could not find user {0} in domain {1}", username, domain));
				}

				// The user's entry is disposed once the token groups have been checked.
				using(DirectoryEntry deObject = deObjectFound.GetDirectoryEntry())
				{
					// tokenGroups is a computed attribute. It is not loaded by default, so it has
					// to be requested explicitly.
					deObject.RefreshCache(new[] {"tokenGroups"});
					// The GetInfoEx call also asks the provider for tokenGroups before the
					// property is read.
					deObject.Invoke("GetInfoEx", new object[] {new object[] {"tokenGroups"}, 0});

					// tokenGroups holds each group SID the user belongs to, directly or through
					// nesting, as a byte array.
					PropertyValueCollection tbGroupToken = deObject.Properties["tokenGroups"];

					// The Value is cast to object[] of byte arrays, which assumes the attribute
					// has more than one value.
					foreach(byte[] abGroup in (object[])tbGroupToken.Value)
					{
						// SIDs shorter than 28 bytes are skipped and never looked up.
						if(abGroup.Length >= 28)
						{
							// Each SID is turned into hex without separators. For example, bytes
							// 01 05 become "0105", which is the form the <SID=...> binding syntax
							// accepts.
							string groupAccountSID = BitConverter.ToString(abGroup).Replace("-", "");

							// Binding by SID reaches the group object without a separate search.
							using(DirectoryEntry deGroup = new DirectoryEntry(
								string.Format(@"LDAP://{0}/<SID={1}>", domain, groupAccountSID)))
							{
								// Only Name is loaded for the group, and it is read straight away.
								deGroup.RefreshCache(new[] {"Name"});
								string groupName = deGroup.Properties["Name"].Value.ToString();

								// The outer loop follows token-group order, so the result is the
								// first of the user's groups that appears in the list. Unlike the
								// local check, the order of the caller's list does not decide it.
								foreach(string group in groups)
								{
									// Group names are compared ordinally and case-sensitively.
									if(groupName == group)
									{
										// The first match ends the search, and the using blocks
										// dispose the group and user entries.
										return group;
									}
								}
							}
						}
					}
				}
			}

			// Null means none of the user's token groups matched a listed name.
			return null;
		}

        /// <summary>
        /// returns the domain name part of an account name
        /// </summary>
        /// <param name="accountName">account name to split</param>
        /// <returns>domain name</returns>
        public static string GetDomainPart(string accountName)
        {
            // extract from account name
            int pos = accountName.IndexOf('\\');
            // The split is at the first backslash. "DOM\bob" gives "DOM", while "bob" has no
            // backslash and gives null.
            if (pos >= 0)
            {
                // For "a\b\c", the domain part is "a".
                string domainname = accountName.Substring(0, pos);
                // ignore if null or empty
                if (domainname.Trim() == "")
                {
                    // A blank prefix, as in "\bob" or "  \bob", counts as no domain.
                    return null;
                }
                // The prefix is returned untrimmed, so " DOM\bob" gives " DOM".
                return domainname;
            }
            // no domain name embedded in the user name
            return null;
        }

        /// <summary>
        /// returns the user name part of an account name
        /// </summary>
        /// <param name="accountName">account name to split</param>
        /// <returns>user name</returns>
        public static string GetAccountPart(string accountName)
        {
            // extract from account name
            int pos = accountName.IndexOf('\\');
            // Also splits at the first backslash. This differs from FindMatchingGroup, which keeps
            // everything after the last backslash.
            if (pos >= 0)
            {
                // "DOM\bob" gives "bob", and "a\b\c" gives "b\c". A trailing backslash, as in
                // "DOM\", gives an empty string.
                string username = accountName.Substring(pos + 1);
                // The result is not trimmed.
                return username;
            }
            // no domain name embedded in the user name
            return accountName;
        }
    }
}
