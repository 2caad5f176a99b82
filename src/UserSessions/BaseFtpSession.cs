/*
 * Represents one client connection's session on a site: it tracks who is logged in, the current
 * directory, login and idle timeouts, plug-ins and authentication state, and it forwards file
 * events to the server's trigger manager. Client paths go through ResolvePath, which normalises
 * separators, rejects bad dot sequences and can confine results to the user's home before the
 * virtual file system acts on them. Login state changes run through SetLoggedIn, which registers
 * the session with the user and fires login or logout triggers. Close notifies closed handlers,
 * shuts or resets the connection, then calls ReleaseResources to log out, cancel timeouts and
 * dispose the token and plug-ins.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Runtime.CompilerServices;
using System.Security.Principal;
using FtpSessionContracts;
using EnterpriseDT.Net.FtpServer.Core;
using EnterpriseDT.Net.FtpServer.FileSystem;
using EnterpriseDT.Net.FtpServer.Utility;
using EnterpriseDT.Net.Ssh.Tallelio.SSHC;
using EnterpriseDT.Util;
using EnterpriseDT.Util.Debug;
using FtpMessages;
using FtpServer.Sessions;
using UserAuthentication;
using Services;
using UserAccounts;
using UserManagement;
using VirtualFileSystem;

namespace UserSessions
{
internal abstract class BaseFtpSession : SessionBase, ISession, IObjectProvider, IPlugInProvider
{
    private Logger log = Logger.GetLogger("UserSession");
    /// <summary>
    /// Reverse-DNS cache shared by every session and keyed by client address; it is created by the
    /// static constructor and locked during each lookup.
    /// </summary>
    private static Dictionary<IPAddress, String> hostNames;
    protected Site site;
    private DateTime creationTime = DateTime.Now;
    private DateTime loginTime;
    protected bool loggedIn;
    private bool busy;
    private DateTime lastCommandTime = DateTime.Now;
    private DateTime closeTime;
    protected UserAccountBase user;
    private String clientName;
    /// <summary>
    /// Holds the first successful or unsuccessful authentication outcome; later attempts do not
    /// replace it, and ActivateAuthentication reads it.
    /// </summary>
    private LoginSessions.LoginResult loginResult;
    private int commandCount;
    protected ConnectionHandler connection;
    private LogTag logTag;
    private Dictionary<String, Object> tags = new Dictionary<String, Object>();
    private WindowsIdentity launchUserIdentity;
    private VirtualPath currentDirectory;
    private String password;
    private Dictionary<String, IPlugIn> plugIns = new Dictionary<String, IPlugIn>();
    private Dictionary<String, IPlugIn> plugInEditors = new Dictionary<String, IPlugIn>();
    private IPEndPoint localEndPoint;
    private IPEndPoint remoteEndPoint;
    private SessionToken sessionToken;
    private Authenticator authenticator;
    /// <summary>
    /// Multicast delegate invoked by Close; it is changed only through the synchronized add and
    /// remove methods.
    /// </summary>
    private SessionClosedEventHandler sessionClosed;

    internal BaseFtpSession(Site site, IPEndPoint localEndPoint, IPEndPoint remoteEndPoint, LogTag logTag)
    {
        this.site = site;
        this.localEndPoint = localEndPoint;
        this.remoteEndPoint = remoteEndPoint;
        this.logTag = logTag;
        this.creationTime = DateTime.Now;
        this.launchUserIdentity = site.Server.LaunchUserIdentity;
    }

    internal DateTime GetCreationTime()
    {
        return this.creationTime;
    }

    public SessionToken SessionToken
    {
        get
        {
            return this.sessionToken;
        }
        set
        {
            this.sessionToken = value;
        }
    }

    internal virtual bool IsLoggedIn()
    {
        return this.loggedIn;
    }

    /// <summary>
    /// Handles three transitions: false to true logs in, false to false only unregisters the user,
    /// and true to false logs out; true to true does nothing. Login cancels the login timeout, sets
    /// login and last-command times to now, registers the session with the user and fires the login
    /// trigger. Logout unregisters the session, clears the flag and fires the logout trigger. The
    /// info log line is written only when both user and site exist and are not deleted.
    /// </summary>
    internal virtual void SetLoggedIn(bool value)
    {
        if (!this.loggedIn && value)
        {
            this.CancelLoginTimeout();
            if (this.user != null && !this.user.IsDeleted && this.site != null
                && !this.site.IsDeleted)
            {
                this.log.Log(Level.INFO, "{0} logged into {1} with protocol {2}", new object[] { this.user.UserName, this.site.Name, this.connection });

            }
            this.loggedIn = true;
            this.SetLoginTime(DateTime.Now);
            this.SetLastCommandTime(DateTime.Now);
            this.user.RegisterSession(this);
            this.Site.Server.GetTriggerManager().LogIn(this);
        }
        else if (!this.loggedIn && !value)
        {
            if (this.user != null)
            {
                this.user.UnregisterSession(this);
            }
        }
        else if (this.loggedIn && !value)
        {
            if (this.user != null && !this.user.IsDeleted && this.site != null
                && !this.site.IsDeleted)
            {
                this.log.Log(Level.INFO, "{0} logged out of {1} with protocol {2}", new object[] { this.user.UserName, this.site.Name, this.connection });
            }
            this.user.UnregisterSession(this);
            this.loggedIn = false;
            this.Site.Server.GetTriggerManager().LogOut(this);
        }
    }

    internal bool IsBusy() { return this.busy; }
    internal void SetBusy(bool value) { this.busy = value; }

    internal DateTime GetLoginTime() { return this.loginTime; }
    internal void SetLoginTime(DateTime value) { this.loginTime = value; }

    public int GetId() { return this.logTag.Id; }

    internal String Name { get { return this.logTag.Name; } }

    public ILogTag LogTag { get { return this.logTag; } }

    internal DateTime GetLastCommandTime() { return this.lastCommandTime; }
    internal void SetLastCommandTime(DateTime value) { this.lastCommandTime = value; }

    internal int GetCommandCount() { return this.commandCount; }
    internal void SetCommandCount(int value) { this.commandCount = value; }

    internal DateTime GetCloseTime() { return this.closeTime; }

    /// <summary>
    /// Looks up the name of the built-in users group through the site's user manager.
    /// </summary>
    internal String GetUsersGroupName() { return this.UserManager.GetGroupName(SystemGuids.UsersGroup); }
    public String[] Groups { get { return (user != null) ? user.Groups : null; } }

    public UserAccountBase User
    {
        get
        {
            return this.user;
        }
        set
        {
            this.user = value;
            this.log.Debug("Session user set to '" + this.user.UserName + "'");
        }
    }

    internal Authenticator Authenticator
    {
        get
        {
            return this.authenticator;
        }
        set
        {
            this.authenticator = value;
        }
    }

    /// <summary>
    /// Resolves "." under the user's home node through the site's file system provider, giving the
    /// home directory itself; without a user it is null.
    /// </summary>
    public VirtualPath HomeDirectory
    {
        get
        {
            return (this.user != null) ? this.site.GetFileSystemProvider().GetChildFile(this,
                this.user.GetHomeNode(this), ".") : null;
        }
    }

    public String GetCurrentRelativePath()
    {
        return this.GetUserRootRelativePath(this.GetCurrentDirectory().GetPath());
    }

    /// <summary>
    /// Falls back lazily to the home directory on first use; if there is no user yet it stays null
    /// and the fallback is tried again on the next call.
    /// </summary>
    internal VirtualPath GetCurrentDirectory()
    {
        if (this.currentDirectory == null)
        {
            this.currentDirectory = this.HomeDirectory;
        }
        return this.currentDirectory;
    }

    internal void SetCurrentDirectory(VirtualPath value) { this.currentDirectory = value; }

    public Site Site { get { return this.site; } }

    public VirtualFileSystemProvider GetVirtualFileSystem() { return this.site.GetFileSystemProvider(); }

    public UserManager UserManager { get { return this.site.UserManager; } }

    public ConnectionHandler GetConnection() { return this.connection; }

    public String GetClientName() { return this.clientName; }
    public void SetClientName(String value) { this.clientName = value; }

    /// <summary>
    /// The setter locks the server configuration object so the user's password change and the
    /// configuration save happen together. SetPassword gets the old stored value and the new one,
    /// and the field is updated only after the save returns.
    /// </summary>
    public string Password
    {
        get
        {
            return this.password;
        }
        set
        {
            lock (this.site.Server.GetConfig())
            {
                this.user.SetPassword(this, this.password, value);
                this.site.Server.ConfigStore.SaveConfig(true);
                this.password = value;
            }
        }
    }

    internal bool HasQuota()
    {
        return this.user.HasQuota();
    }

    internal long QuotaStorage
    {
        get
        {
            return this.user.QuotaStorage;
        }
    }

    internal long GetStorageUsed()
    {
        return this.user.DiskUsage();
    }

    public String GetFullHomeRelativePath() { return this.GetUserRootRelativePath(this.FullHomePath); }

    public String SiteName { get { return this.site.Name; } }

    public Guid SiteID { get { return this.site.SiteID; } }

    internal FtpMessageCatalog GetMessageCatalog() { return this.site.Server.GetMessageStore(); }

    public Object GetPlugInsDictionary() { return this.plugIns; }

    /// <summary>
    /// Because + binds tighter than ^, this is (local * 33) ^ remote; it uses the same two
    /// endpoints as Equals, so equal sessions hash alike.
    /// </summary>
    public override int GetHashCode() { return (this.localEndPoint.GetHashCode() << 5) + this.localEndPoint.GetHashCode() ^ this.remoteEndPoint.GetHashCode(); }

    /// <summary>
    /// Two sessions are equal when both their local and remote endpoints match, whatever their user
    /// or state.
    /// </summary>
    public override Boolean Equals(Object obj)
    {
        if (obj == null) return false;
        BaseFtpSession item = obj as BaseFtpSession;
        if (item == null) return false;
        return Object.Equals(this.localEndPoint, item.localEndPoint) && Object.Equals(this.remoteEndPoint, item.remoteEndPoint);
    }

    internal virtual void Close() { Close(false); }

    /// <summary>
    /// Order matters: the close time is stamped first, closed handlers run while the session still
    /// holds its user and connection, then the connection is reset (when reset is true) or closed,
    /// and ReleaseResources runs last.
    /// </summary>
    internal virtual void Close(bool reset)
    {
        this.closeTime = System.DateTime.Now;
        if (this.sessionClosed != null)
        {
            this.sessionClosed(this, new SessionClosedEventArgs(this));
        }
        if (this.connection != null)
        {
            if (reset)
            {
                this.connection.ResetSession();
            }
            else
            {
                this.connection.Close();
            }
        }
        ReleaseResources();
    }

    /// <summary>
    /// SetLoggedIn(false) unregisters the session and fires the logout trigger if it was logged in;
    /// the timeout tasks are removed by their id-based keys.
    /// </summary>
    internal virtual void ReleaseResources()
    {
        this.log.Debug("ReleaseResources()");
        SetLoggedIn(false);
        CancelLoginTimeout();
        CancelIdleTimeout();
        DisposeSessionToken();
        DisposePlugIns();
    }

    /// <summary>
    /// Each plug-in is disposed inside its own try, so one failing Dispose is logged and the rest
    /// are still disposed before the dictionary is emptied.
    /// </summary>
    private void DisposePlugIns()
    {
        foreach (PlugIn plugin in this.plugIns.Values)
        {
            try
            {
                plugin.Dispose();
            }
            catch (Exception e)
            {
                this.log.Error("Error while disposing of plugIn of type {0}", e, new object[] { plugin.GetType().FullName });
            }
        }
        this.plugIns.Clear();
    }

    private void DisposeSessionToken()
    {
        if (this.sessionToken != null)
        {
            this.sessionToken.Dispose();
            this.sessionToken = null;
        }
    }

    /// <summary>
    /// With unrestricted set, the path is resolved without confining it to home; otherwise the
    /// site's home-is-root setting decides. The directory must exist and the user must have
    /// DirChange permission, and the current directory changes only when both checks pass.
    /// </summary>
    internal void ChangeDirectory(String extPath, bool unrestricted)
    {
        this.log.Debug("Change directory to '" + extPath + "'");
        VirtualPath newPath = unrestricted ? this.ResolvePath(extPath, false) : this.ResolveVirtualDirectory(extPath);
        if (!newPath.DirectoryExists(this))
        {
            throw new VirtualDirectoryNotFoundException(newPath.GetPath());
        }
        if (!GetFilePermissions(newPath)[PermissionBits.DirChange])
        {
            throw new VirtualFilePermissionException(PermissionBits.DirChange, GetUserRootRelativePath(newPath.GetPath()));
        }
        SetCurrentDirectory(newPath);
    }

    internal void ChangeDirectoryPath(String value)
    {
        this.ChangeDirectory(value, false);
    }

    /// <summary>
    /// Confines resolution to the user's home only when the site treats the home directory as root.
    /// </summary>
    internal VirtualPath ResolveVirtualDirectory(String path)
    {
        return this.ResolvePath(path, this.site.Configuration.HomeDirectoryIsRoot());
    }

    /// <summary>
    /// Tests the character just before index; index 0 has no predecessor and counts as not valid.
    /// </summary>
    private bool IsValidCharBefore(String path, int index)
    {
        if (index == 0 || index >= path.Length) return false;
        return this.IsValidPathChar(path[--index]);
    }

    /// <summary>
    /// Given the index of the last dot in a run, tests the character after it; a run that ends the
    /// string counts as not valid.
    /// </summary>
    private bool IsValidCharAfter(String path, int index)
    {
        if (index < 0 || index >= path.Length - 1) return false;
        return this.IsValidPathChar(path[++index]);
    }

    /// <summary>
    /// Dots never count, so neighbouring dots cannot make a "..." run acceptable; a backslash
    /// counts only when the site allows it as a separator, and otherwise any character in the
    /// platform's invalid file-name set is rejected.
    /// </summary>
    private bool IsValidPathChar(char ch)
    {
        if (ch == '.') return false;
        if (ch == '\\')
        {
            if (this.site.Configuration.BackslashPathSep) return true;
            else return false;
        }
        char[] invalidChars = Path.GetInvalidFileNameChars();
        foreach (char invalidChar in invalidChars)
        {
            if (invalidChar == ch) return false;
        }
        return true;
    }

    /// <summary>
    /// A null or blank path resolves to the current directory. Absolute paths start from the file
    /// system root, or from home when restricted; relative paths start from the current directory.
    /// </summary>
    public VirtualPath ResolvePath(String path, bool restrictToHome)
    {
        if (path == null || path.Trim() == String.Empty) return this.GetCurrentDirectory();

        // Backslashes are rejected unless the site allows them, in which case they become forward
        // slashes before any other check.
        if (path.Contains("\\"))
        {
            if (!this.site.Configuration.BackslashPathSep)
            {
                throw new InvalidVirtualPathException("Path may not contain backslashes (\\): {0}", path);
            }
            path = path.Replace("\\", "/");
        }

        // A "..." run is accepted only when a valid name character sits directly before or after
        // it. For "a...b" the preceding 'a' is valid, so it passes; for "a/.../b" both neighbours
        // are '/', and for "..." on its own neither neighbour exists, so both throw.
        if (path.Contains("..."))
        {
            int index = 0;
            while ((index = path.IndexOf("...", index)) >= 0)
            {
                if (!this.IsValidCharBefore(path, index) && !this.IsValidCharAfter(path, index + "...".Length - 1))
                {
                    throw new InvalidVirtualPathException("Invalid characters in path: {0}", path);
                }
                index += "...".Length;
            }
        }

        VirtualPath resolved;
        if (path.StartsWith("/"))
        {
            if (!restrictToHome)
            {
                resolved = this.site.GetFileSystemProvider().GetFileByPath(this, path);
            }
            else
            {
                resolved = this.HomeDirectory.Resolve(this, path);
            }
        }
        else
        {
            resolved = this.GetCurrentDirectory().Resolve(this, path);
        }
        // Both paths get a trailing separator before the prefix test, so a home of /home/bob/
        // accepts /home/bob/x but not /home/bobby. A path outside home is reported as not found.
        if (restrictToHome)
        {
            String resolvedPath = PathUtil.EnsureTrailingSeparator(resolved.GetPath());
            String homePath = PathUtil.EnsureTrailingSeparator(this.FullHomePath);
            if (!resolvedPath.StartsWith(homePath))
            {
                throw new VirtualDirectoryNotFoundException(path);
            }
        }
        return resolved;
    }

    /// <summary>
    /// Creates the directory without checking whether it already exists; what happens then depends
    /// on the VirtualPath implementation.
    /// </summary>
    internal VirtualPath CreateDirectory(String path)
    {
        VirtualPath directory = this.ResolveVirtualDirectory(path);
        directory.CreateDirectory(this);
        this.log.Debug("Create directory '{0}'", directory.GetPath());
        return directory;
    }

    /// <summary>
    /// If the directory exists, it is returned when allowExisting is true and otherwise an
    /// InvalidVirtualPathException is thrown; nothing is created in either case.
    /// </summary>
    internal VirtualPath CreateDirectory(String path, bool allowExisting)
    {
        VirtualPath directory = this.ResolveVirtualDirectory(path);
        if (directory.DirectoryExists(this))
        {
            this.log.Debug("CreateDirectory: directory {0} exists", path);
            if (allowExisting) return directory;
            throw new InvalidVirtualPathException("Directory {0} already exists", path);
        }
        directory.CreateDirectory(this);
        this.log.Debug("Create directory '{0}'", directory.GetPath());
        return directory;
    }

    /// <summary>
    /// Permissions come from the user manager and combine the session's user, the path, the session
    /// and the site.
    /// </summary>
    public virtual EffectivePermissions GetFilePermissions(VirtualPath path)
    {
        return this.UserManager.GetEffectivePermissions(this.user, path, this, this.site);
    }

    public virtual EffectivePermissions GetFilePermissions(Guid nodeID, String name)
    {
        VirtualPath path = this.site.GetFileSystemProvider().GetFileFromNode(this, nodeID, name);
        return GetFilePermissions(path);
    }

    /// <summary>
    /// Compares the owner recorded in the node's applied permissions with the session user's ID.
    /// </summary>
    internal bool IsOwner(VirtualPath path)
    {
        return path.GetFileSystemNode(this).GetAppliedPermissions(this).OwnerID == this.User.UserID;
    }

    /// <summary>
    /// The anonymous user is accepted without checking the password and gets a LoginResult with a
    /// null second argument. For other users the outcome is stored only if no earlier one exists,
    /// and the supplied password is kept whatever the outcome.
    /// </summary>
    internal void AuthenticateWithPassword(string value)
    {
        if (user != null)
        {
            if (user.UserID == site.Configuration.AnonymousUserID)
            {
                loginResult = new LoginSessions.LoginResult(user, null);
            }
            else
            {
                LoginSessions.LoginResult result = user.AuthenticatePassword(this, value);

                if (loginResult == null)
                {
                    loginResult = result;
                }
            }
            password = value;
        }
        else
        {
            throw new ServerException("Can't authenticate since no user has been set.");
        }
    }

    /// <summary>
    /// Like the password path, only the first outcome is stored; the return value is true when
    /// verification produced a result.
    /// </summary>
    internal bool AuthenticatePublicKey(PublicKeyAlgorithm algorithm, byte[] publicKey, byte[] signature)
    {
        if (user != null)
        {
            LoginSessions.LoginResult result = user.VerifyPublicKey(this, algorithm, publicKey, signature);
            if (loginResult == null)
            {
                loginResult = result;
            }
            return result != null;
        }
        else
        {
            throw new ServerException("Can't authenticate since no user has been set.");
        }
    }

    /// <summary>
    /// Returns null when no authentication has been attempted; otherwise it returns whatever
    /// Activate gives for the stored result, which the caller disposes.
    /// </summary>
    internal IDisposable ActivateAuthentication()
    {
        if (loginResult != null)
        {
            return loginResult.Activate();
        }
        else
        {
            return null;
        }
    }

    public IPlugIn GetPlugIn(String name)
    {
        if (!this.plugIns.ContainsKey(name)) return null;
        return this.plugIns[name];
    }

    /// <summary>
    /// Names must be unique per session; a second add with the same name throws and leaves the
    /// first plug-in in place.
    /// </summary>
    public void AddPlugIn(String name, IPlugIn plugIn)
    {
        if (this.plugIns.ContainsKey(name))
        {
            throw new PlugInExistsException("Session already has a plug-in with the name {0} of type {1}", name, plugIn.GetType().FullName);
        }
        this.plugIns[name] = plugIn;
    }

    public IPlugIn GetPlugInEditor(String name)
    {
        if (!this.plugInEditors.ContainsKey(name)) return null;
        return this.plugInEditors[name];
    }

    /// <summary>
    /// Editors sit in their own dictionary, so a name can be used both as a plug-in and as an
    /// editor.
    /// </summary>
    public void AddPlugInEditor(String name, IPlugIn plugIn)
    {
        if (this.plugInEditors.ContainsKey(name))
        {
            throw new PlugInExistsException("Session already has a plug-in with the name {0} of type {1}", name, plugIn.GetType().FullName);
        }
        this.plugInEditors[name] = plugIn;
    }

    /// <summary>
    /// Despite its name this adds the given bytes to the user's disk usage, not replacing the
    /// total.
    /// </summary>
    public void SetStorageUsed(long bytes)
    {
        this.user.AddDiskUsage(bytes);
    }

    /// <summary>
    /// A configured timeout of zero or less disables idle closing. The task is keyed per session so
    /// CancelIdleTimeout can remove it; for session id 42 the key is "Idle-42".
    /// </summary>
    internal void StartIdleTimeout()
    {
        int timeout = this.site.Configuration.TimeoutIdle;
        if (timeout > 0)
        {
            this.log.Log(Level.ALL, "Launching idle timeout ({0} ms): {1}", new object[] { timeout, this.Name });
            this.site.Server.GetTimeoutThread().AddTask(timeout, this.GetIdleTimeoutKey(), new Runner(this.OnIdleTimeout));
        }
    }

    internal void CancelIdleTimeout()
    {
        this.log.Log(Level.ALL, "Cancelling idle timeout for {0}", new object[] { this.Name });
        this.site.Server.GetTimeoutThread().RemoveTasks(this.GetIdleTimeoutKey());
    }

    private String GetIdleTimeoutKey()
    {
        return "Idle-" + this.GetId();
    }

    internal virtual void OnOpened() { }

    internal void CancelLoginTimeout()
    {
        this.log.Log(Level.ALL, "Cancelling login timeout for {0}", new object[] { this.Name });
        this.site.Server.GetTimeoutThread().RemoveTasks(this.GetLoginTimeoutKey());
    }

    /// <summary>
    /// Gives a per-session key such as "Login-42" for id 42, which CancelLoginTimeout removes from
    /// the timeout thread.
    /// </summary>
    internal String GetLoginTimeoutKey()
    {
        return "Login-" + this.GetId();
    }

    public void NotifyDownload(String path, long bytes, Exception ex)
    {
        this.Site.Server.GetTriggerManager().Download(this, path, bytes, ex);
    }

    public void NotifyUpload(String path, long bytes, Exception ex)
    {
        this.Site.Server.GetTriggerManager().Upload(this, path, bytes, ex);
    }

    public void NotifyFolderCreated(String path, Exception ex)
    {
        this.Site.Server.GetTriggerManager().CreateFolder(this, path, ex);
    }

    public void NotifyFileDeleted(String path, Exception ex)
    {
        this.Site.Server.GetTriggerManager().DeleteFile(this, path, ex);
    }

    public void NotifyFolderDeleted(String path, Exception ex)
    {
        this.Site.Server.GetTriggerManager().DeleteFolder(this, path, ex);
    }

    public void NotifyFileRenamed(String path, String oldPath, Exception ex)
    {
        this.Site.Server.GetTriggerManager().RenameFile(this, path, oldPath, ex);
    }

    public void NotifyFolderRenamed(String path, String oldPath, Exception ex)
    {
        this.Site.Server.GetTriggerManager().RenameFolder(this, path, oldPath, ex);
    }

    /// <summary>
    /// Name matching ignores case. "usermanager" returns the server's user manager rather than the
    /// site's, and names not listed are handed to the server's GetObject.
    /// </summary>
    public Object GetObject(String name)
    {
        switch (name.ToLower())
        {
            case "session":
                return this;
            case "user":
                return this.user;
            case "usermanager":
                return this.site.Server.UserManager;
            case "site":
                return this.site;
            case "connection":
                return this.connection;
            default:
                return this.site.Server.GetObject(name);
        }
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddSessionClosedHandler(SessionClosedEventHandler handler)
    {
        this.sessionClosed += handler;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveSessionClosedHandler(SessionClosedEventHandler handler)
    {
        this.sessionClosed -= handler;
    }

    public Dictionary<String, Object> Tags
    {
        get
        {
            return this.tags;
        }
        set
        {
            this.tags = value;
        }
    }

    public IPEndPoint GetLocalEndPoint() { return this.localEndPoint; }
    public void SetLocalEndPoint(IPEndPoint value) { this.localEndPoint = value; }

    public IPEndPoint RemoteEndPoint
    {
        get
        {
            return this.remoteEndPoint;
        }
        set
        {
            this.remoteEndPoint = value;
        }
    }

    /// <summary>
    /// Resolves through ResolveVirtualDirectory, so the site's home-is-root setting applies before
    /// permissions are computed.
    /// </summary>
    public EffectivePermissions GetFilePermissions(string extPath)
    {
        return this.GetFilePermissions(ResolveVirtualDirectory(extPath));
    }

    /// <summary>
    /// Full virtual path of the home directory, used by ResolvePath as the prefix for home
    /// confinement.
    /// </summary>
    public string FullHomePath
    {
        get
        {
            return (this.user == null) ? null : this.HomeDirectory.GetPath();
        }
    }

    public string ExtHomePath
    {
        get
        {
            return (User == null) ? null : User.ExtHomePath;
        }
    }

    public bool IsWindowsUser
    {
        get
        {
            return User != null && User.GetHomeDirectory() == AuthenticationType.WINDOWS;
        }
    }

    public bool IsAnonymous
    {
        get
        {
            return this.user != null && this.user.UserID == this.site.Configuration.AnonymousUserID;
        }
    }

    public bool IsHomeRoot
    {
        get
        {
            return this.site.Configuration.HomeDirectoryIsRoot();
        }
    }

    /// <summary>
    /// Only changes the value when home is treated as root: with home /users/bob, "/users/bob"
    /// gives "/" and "/users/bob/docs" gives "/docs" with any backslashes turned into slashes. A
    /// value outside home yields the current directory's full path, and without home-as-root the
    /// value comes back unchanged.
    /// </summary>
    public string GetUserRootRelativePath(string value)
    {
        if (this.site.Configuration.HomeDirectoryIsRoot())
        {
            string userRootPath = this.HomeDirectory.GetPath();

            if (value == userRootPath)
            {
                return "/";
            }
            else if (value.StartsWith(userRootPath))
            {
                return value.Substring(userRootPath.Length).Replace("\\", "/");
            }
            else
            {
                return GetCurrentDirectory().GetPath();
            }
        }
        else
        {
            return value;
        }
    }

    public void LoadWindowsUserProfile()
    {
        this.User.EnsureUserProfile();
    }

    public String UserName
    {
        get
        {
            // Takes only the account portion of the user name through WindowsUserTools, leaving
            // out the domain.
            return (User == null) ? null : WindowsUserTools.GetAccountPart(User.UserName);
        }
    }

    /// <summary>
    /// Returns "unknown" when there is no remote endpoint or the lookup fails. Successful names are
    /// cached for every session; failures are not cached, so the next call tries again. The DNS
    /// call runs while the cache lock is held, so other sessions asking for a name wait for it.
    /// </summary>
    public string GetClientHostName()
    {
        string name = "unknown";
        IPEndPoint endPoint = this.RemoteEndPoint;
        if (endPoint != null)
        {
            lock (hostNames)
            {
                if (hostNames.ContainsKey(endPoint.Address))
                {
                    name = hostNames[endPoint.Address];
                }
                else
                {
                    try
                    {
                        name = Dns.GetHostEntry(endPoint.Address).HostName;
                        hostNames[endPoint.Address] = name;
                    }
                    catch (Exception ex)
                    {
                        this.log.Error("Failed to retrieve hostname: ", ex);
                    }
                }
            }
        }
        return name;
    }

    public String DomainName
    {
        get
        {
            return (User == null) ? null : WindowsUserTools.GetDomainPart(User.UserName);
        }
    }

    public String DefaultHomePath
    {
        get
        {
            return this.site.GetHomeDirectory(this).Configuration;
        }
    }

    public Guid HomeNodeID
    {
        get
        {
            // Guid.Empty stands for no user rather than a real node.
            return (this.user == null) ? Guid.Empty : this.user.GetHomeNode(this).Identifier;
        }
    }

    /// <summary>
    /// Resolves without home confinement, so the adapter path can lie outside the user's home.
    /// </summary>
    public string GetAdapterFilePath(string extPath)
    {
        VirtualPath node = this.ResolvePath(extPath, false);
        return node.GetAdapterFilePath(this);
    }

    public bool FileExists(string extPath)
    {
        return ResolveVirtualDirectory(extPath).FileExists(this);
    }

    public bool DirectoryExists(string extPath)
    {
        return ResolveVirtualDirectory(extPath).DirectoryExists(this);
    }

    public System.IO.Stream GetReadStream(string extPath)
    {
        return ResolveVirtualDirectory(extPath).OpenRead(this);
    }

    /// <summary>
    /// Opens with OpenOrCreate, so a missing file is created rather than refused.
    /// </summary>
    public System.IO.Stream GetWriteStream(string extPath)
    {
        return ResolveVirtualDirectory(extPath).OpenWrite(this, VirtualFileMode.OpenOrCreate);
    }

    /// <summary>
    /// Runs on the timeout thread, so it sets the log tag for this session first and clears it at
    /// the end; any exception from Close is logged instead of leaving this method.
    /// </summary>
    private void OnIdleTimeout()
    {
        Logger.SetTag(this.LogTag);
        this.log.Log(Level.DEBUG, "OnIdleTimeout: {0}", new object[] { this.Name });
        try
        {
            this.Close();
        }
        catch (Exception e)
        {
            this.log.Error("OnIdleTimeout", e);
        }
        Logger.ClearTag();
    }

    /// <summary>
    /// Creates the shared host-name cache once, before any instance can call GetClientHostName.
    /// </summary>
    static BaseFtpSession()
    {
        hostNames = new Dictionary<IPAddress, String>();
    }
}
}
