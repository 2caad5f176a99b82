using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

using App.Listing;
using EnterpriseDT.Net.FtpServer.Config;
using EnterpriseDT.Net.FtpServer.Core;
using EnterpriseDT.Net.FtpServer.FileSystem;
using EnterpriseDT.Net.FtpServer.Utility;
using EnterpriseDT.Net.Zlib;
using EnterpriseDT.Util.Debug;
using FtpHandling;
using FtpMessages;
using ProtocolHandling;
using UserAccounts;
using UserSessions;
using VirtualFileSystem;

namespace FtpServer.Sessions
{
	/// <summary>
	/// An FTP connection: reads commands on the control connection, answers them with the message
	/// catalog's replies and moves files over data connections through the session's virtual file system.
	/// </summary>
	internal class FtpSession : ConnectionHandler
	{
		private static Logger log = Logger.GetLogger("FtpSession");
		private const string Crlf = "\r\n";

		private Socket socket;
		protected Stream controlStream;
		private Stream plainStream;
		protected bool secured;
		private bool pbsz;
		private bool protectData;
		private Encoding encoding;
		private Thread thread;
		private volatile bool open;
		private CultureInfo culture;
		private IDisposable authentication;

		private string pendingUser;
		private int loginAttempts;
		private VirtualPath renameFrom;
		private long restartOffset;
		private bool binary;
		private bool modeZ;
		private int zLevel = 6;

		private TcpListener passiveListener;
		private IPEndPoint activeEndPoint;
		private Socket dataSocket;
		private Thread transfer;
		private volatile bool aborted;

		internal FtpSession(Site site, ProtocolHandler handler, Socket socket, bool secure, ILogTag tag)
			: base(site, handler, secure, tag)
		{
			this.socket = socket;
		}

		public override string GetProtocolName()
		{
			return GetConnectionInfo().Name;
		}

		internal override void Initialize()
		{
			localEndPoint = (IPEndPoint)socket.LocalEndPoint;
			remoteEndPoint = (IPEndPoint)socket.RemoteEndPoint;
			controlStream = plainStream = new NetworkStream(socket, false);
			encoding = GetSiteEncoding();
			culture = site.Configuration.DefaultCulture;
			binary = false;
			Session = new UserSession(this, site, localEndPoint, remoteEndPoint);
		}

		private Encoding GetSiteEncoding()
		{
			ConfigDataSet.SiteRow row = GetSiteRow();
			try
			{
				if (row != null && !row.IsNull("Encoding") && row.Encoding != "")
					return Encoding.GetEncoding(row.Encoding);
			}
			catch (ArgumentException ex)
			{
				log.Warn("Unknown encoding {0}: {1}", row.Encoding, ex.Message);
			}
			return new UTF8Encoding(false);
		}

		internal override void Open()
		{
			open = true;
			thread = new Thread(Run);
			thread.IsBackground = true;
			thread.Name = "FTP " + remoteEndPoint;
			thread.Start();
		}

		internal override bool IsOpen()
		{
			return open;
		}

		internal override void Close()
		{
			lock (this)
			{
				if (IsClosing())
					return;
				SetClosing(true);
			}
			open = false;
			CloseData();
			try
			{
				socket.Close();
			}
			catch (SocketException)
			{
			}
			BaseFtpSession session = Session;
			if (session != null)
			{
				session.ReleaseResources();
				if (authentication != null)
					authentication.Dispose();
			}
			if (GetSiteContext() != null)
				GetSiteContext().ConnectionClosed(this);
		}

		/// <summary>The connection's thread: greeting, then one command per line until QUIT or the end.</summary>
		private void Run()
		{
			Logger.SetTag(GetLogTag());
			try
			{
				if (!BeforeGreeting() || !Greet())
					return;
				while (open)
				{
					string line = ReadLine();
					if (line == null)
						break;
					if (line.Trim() == "")
					{
						Reply(500, MessageID.NoCommand);
						continue;
					}
					if (!Execute(line))
						break;
				}
			}
			catch (IOException ex)
			{
				log.Debug("Control connection ended: {0}", ex.Message);
			}
			catch (ObjectDisposedException)
			{
			}
			catch (Exception ex)
			{
				log.Error("FTP session failed", ex);
			}
			finally
			{
				WaitTransfer();
				Close();
				Logger.ClearTag();
			}
		}

		/// <summary>Implicit FTPS secures the connection here.</summary>
		protected virtual bool BeforeGreeting()
		{
			return true;
		}

		/// <summary>Refuses what the licence or the site's limits refuse, else sends the welcome.</summary>
		private bool Greet()
		{
			if (IsRefusedWhileRestricted())
			{
				Reply(421, site.Server.GetServerMode() == ServerMode.DeveloperMode ? MessageID.DeveloperMode : MessageID.RestrictedMode);
				return false;
			}
			int max = site.Configuration.MaxConnections;
			if (max > 0 && GetSiteContext() != null && site.GetTotalNumConnections() >= max)
			{
				Reply(421, MessageID.TooManyConnections);
				return false;
			}
			int timeout = site.GetFtpSettings().TimeoutLogin;
			if (timeout > 0)
				site.Server.GetTimeoutThread().AddTask(timeout, Session.GetLoginTimeoutKey(), new Runner(OnLoginTimeout));
			string welcome = site.GetFtpSettings().WelcomeMessage.TrimEnd('\r', '\n').Replace("\r\n", "\n").Replace("\n", Crlf);
			if (site.GetFtpSettings().HideProductVersion)
				Reply(220, MessageID.WelcomeNoProductVersion, welcome);
			else
				Reply(220, MessageID.Welcome, welcome, GetType().Assembly.GetName().Name, site.Configuration.AssemblyVersion());
			return true;
		}

		private void OnLoginTimeout()
		{
			if (Session != null && !Session.IsLoggedIn())
			{
				log.Info("Login timeout: {0}", this);
				Close();
			}
		}

		private string ReadLine()
		{
			List<byte> bytes = new List<byte>();
			while (true)
			{
				int b = controlStream.ReadByte();
				if (b < 0)
					return bytes.Count == 0 ? null : encoding.GetString(bytes.ToArray());
				if (b == '\n')
					break;
				if (b != '\r')
					bytes.Add((byte)b);
			}
			return encoding.GetString(bytes.ToArray());
		}

		/// <summary>Sends the catalog's reply; a text of several lines goes as a multi-line reply.</summary>
		internal void Reply(int code, MessageID id, params object[] args)
		{
			SendReply(code, GetServer().FormatMessage(culture, id, args));
		}

		private void SendReply(int code, string text)
		{
			string[] lines = text.Replace("\r\n", "\n").Split('\n');
			StringBuilder reply = new StringBuilder();
			for (int i = 0; i < lines.Length; i++)
			{
				if (i == lines.Length - 1)
					reply.Append(code).Append(' ').Append(lines[i]).Append(Crlf);
				else if (i == 0)
					reply.Append(code).Append('-').Append(lines[i]).Append(Crlf);
				else if (lines[i].Length == 0 || char.IsDigit(lines[i][0]))
					reply.Append(' ').Append(lines[i]).Append(Crlf);
				else
					reply.Append(lines[i]).Append(Crlf);
			}
			log.Debug("Reply: {0}", reply.ToString().TrimEnd());
			byte[] data = encoding.GetBytes(reply.ToString());
			lock (controlStream)
			{
				controlStream.Write(data, 0, data.Length);
				controlStream.Flush();
			}
		}

		/// <summary>Runs one command line; false ends the session.</summary>
		private bool Execute(string line)
		{
			int space = line.IndexOf(' ');
			string command = (space < 0 ? line : line.Substring(0, space)).ToUpperInvariant();
			string arg = space < 0 ? "" : line.Substring(space + 1);
			log.Debug("Command: {0}", command == "PASS" ? "PASS ***" : line);

			if (command == "ABOR")
			{
				Abort();
				return true;
			}
			WaitTransfer();
			BaseFtpSession session = Session;
			session.CancelIdleTimeout();
			session.SetLastCommandTime(DateTime.Now);
			session.SetCommandCount(session.GetCommandCount() + 1);
			try
			{
				if (command != "RNTO" && command != "RNFR")
					renameFrom = null;
				if (!session.IsLoggedIn() && !IsAllowedBeforeLogin(command))
				{
					Reply(530, MessageID.PleaseLogin);
					return true;
				}
				return Dispatch(command, arg.Trim(' '), arg);
			}
			catch (VirtualFilePermissionException ex)
			{
				log.Info("{0}: {1}", command, ex.Message);
				Reply(550, MessageID.OperationNotPermitted, arg);
			}
			catch (VirtualNotFoundException)
			{
				Reply(550, MessageID.NoSuchFile, arg);
			}
			catch (QuotaException ex)
			{
				Reply(552, MessageID.QuotaReached, ex.Message);
			}
			catch (InvalidVirtualPathException)
			{
				Reply(553, MessageID.InvalidFileOrFolderName);
			}
			catch (VirtualFileSystemException ex)
			{
				log.Warn("{0}: {1}", command, ex.Message);
				Reply(550, MessageID.OperationNotPermitted, arg);
			}
			catch (IOException ex)
			{
				if (!socket.Connected)
					throw;
				log.Warn("{0}: {1}", command, ex.Message);
				Reply(550, MessageID.OperationNotPermitted, arg);
			}
			catch (UnauthorizedAccessException ex)
			{
				log.Warn("{0}: {1}", command, ex.Message);
				Reply(550, MessageID.OperationNotPermitted, arg);
			}
			finally
			{
				if (open && Session != null && Session.IsLoggedIn())
					Session.StartIdleTimeout();
			}
			return true;
		}

		protected virtual bool IsAllowedBeforeLogin(string command)
		{
			switch (command)
			{
				case "USER": case "PASS": case "QUIT": case "SYST": case "FEAT": case "OPTS":
				case "NOOP": case "LANG": case "STAT": case "AUTH": case "PBSZ": case "PROT": case "CCC":
					return true;
			}
			return false;
		}

		/// <summary>The commands; a subclass adds its own before these.</summary>
		protected virtual bool Dispatch(string command, string arg, string rawArg)
		{
			BaseFtpSession session = Session;
			switch (command)
			{
				case "AUTH": Auth(arg); break;
				case "PBSZ": Pbsz(); break;
				case "PROT": Prot(arg); break;
				case "CCC": Ccc(); break;
				case "USER": User(arg); break;
				case "PASS": Pass(rawArg); break;
				case "QUIT":
					Reply(221, MessageID.Goodbye);
					return false;
				case "SYST": Reply(215, MessageID.System, GetListingFormat().GetSystemMarker()); break;
				case "FEAT": Reply(211, MessageID.Features, Crlf + string.Join(Crlf, GetFeatures()) + Crlf); break;
				case "OPTS": Opts(arg); break;
				case "NOOP": Reply(200, MessageID.NoopOK); break;
				case "LANG": Lang(arg); break;
				case "PWD": case "XPWD": Reply(257, MessageID.PrintDir, session.GetCurrentRelativePath()); break;
				case "CWD": case "XCWD": Cwd(arg); break;
				case "CDUP": case "XCUP": Cwd(".."); break;
				case "TYPE": Type(arg); break;
				case "MODE": Mode(arg); break;
				case "STRU":
					if (arg.ToUpperInvariant() == "F") Reply(200, MessageID.CommandOK, "STRU");
					else Reply(504, MessageID.NotImplementedForParameter, arg);
					break;
				case "PASV": Pasv(false); break;
				case "EPSV": Pasv(true); break;
				case "PORT": Port(arg); break;
				case "EPRT": Eprt(arg); break;
				case "LIST": List(arg, false); break;
				case "NLST": List(arg, true); break;
				case "RETR": Retr(arg); break;
				case "STOR": Store(arg, false); break;
				case "APPE": Store(arg, true); break;
				case "REST": Rest(arg); break;
				case "ALLO": Reply(202, MessageID.AlloNotNecessary); break;
				case "DELE": Dele(arg); break;
				case "MKD": case "XMKD": Mkd(arg); break;
				case "RMD": case "XRMD": Rmd(arg); break;
				case "RNFR": Rnfr(arg); break;
				case "RNTO": Rnto(arg); break;
				case "SIZE": Size(arg); break;
				case "MDTM": Mdtm(arg); break;
				case "MFMT": Mfmt(arg); break;
				case "XCRC": Xcrc(arg); break;
				case "STAT": Stat(arg); break;
				case "SITE":
					if (arg == "") Reply(501, MessageID.MissingArgument);
					else Reply(500, MessageID.SiteCommandError, arg.Split(' ')[0].ToUpperInvariant());
					break;
				default:
					Reply(502, MessageID.NotImplemented, command);
					break;
			}
			return true;
		}

		protected virtual List<string> GetFeatures()
		{
			List<string> features = new List<string>();
			foreach (string feature in new string[] { "UTF8", "SIZE", "MDTM", "MFMT", "REST STREAM", "EPSV", "EPRT", "MODE Z", "XCRC", "LANG " + culture.Name })
				features.Add(" " + feature);
			if (site.GetFtpSettings().FTPSEnabled)
				features.AddRange(new string[] { " AUTH TLS", " AUTH SSL", " PBSZ", " PROT", " CCC" });
			return features;
		}

		private bool RequireArgument(string arg)
		{
			if (arg != "")
				return true;
			Reply(501, MessageID.MissingArgument);
			return false;
		}

		#region Login

		private bool IsAnonymousName(string name)
		{
			return string.Equals(name, "anonymous", StringComparison.OrdinalIgnoreCase)
				|| string.Equals(name, "ftp", StringComparison.OrdinalIgnoreCase);
		}

		private void User(string name)
		{
			if (!RequireArgument(name))
				return;
			if (Session.IsLoggedIn())
			{
				Reply(530, MessageID.AlreadyLoggedIn);
				return;
			}
			if (!CanLogin())
				return;
			pendingUser = name;
			if (IsAnonymousName(name))
			{
				ConfigDataSet.SiteRow row = GetSiteRow();
				if (row.IsNull("AnonymousEnabled") || !row.AnonymousEnabled)
				{
					pendingUser = null;
					Reply(530, MessageID.NoAnonAllowed);
					return;
				}
				Reply(331, MessageID.AnonPasswordRequired);
			}
			else
			{
				Reply(331, MessageID.PasswordRequired, name);
			}
		}

		/// <summary>A subclass may require more before login (FTPS: a secured control channel).</summary>
		protected virtual bool CanLogin()
		{
			if (!secured && !site.GetFtpSettings().FTPEnabled)
			{
				Reply(530, MessageID.TLSRequired);
				return false;
			}
			return true;
		}

		private void Pass(string password)
		{
			BaseFtpSession session = Session;
			if (session.IsLoggedIn())
			{
				Reply(503, MessageID.AlreadyLoggedIn);
				return;
			}
			if (pendingUser == null)
			{
				Reply(503, MessageID.OutOfSequence, "PASS");
				return;
			}
			string name = pendingUser;
			pendingUser = null;
			bool anonymous = IsAnonymousName(name);
			UserAccountBase user = null;
			try
			{
				user = anonymous ? site.UserManager.GetCachedUser(site, site.Configuration.AnonymousUserID)
					: site.UserManager.FindUser(site, session, name);
				if (user != null)
				{
					session.User = user;
					session.AuthenticateWithPassword(password);
					if (!(secured ? user.FTPSEnabled : user.FTPEnabled))
						throw new AuthenticationException("{0} is not enabled for {1}", GetProtocolName(), name);
				}
			}
			catch (Exception ex)
			{
				log.Info("Login of {0} failed: {1}", name, ex.Message);
				user = null;
			}
			if (user == null)
			{
				LoginFailed(name);
				return;
			}
			if (!CheckSessionLimits(user, anonymous))
				return;
			VirtualPath home;
			try
			{
				home = session.HomeDirectory;
				if (home == null || !home.DirectoryExists(session))
					home = null;
			}
			catch (Exception ex)
			{
				log.Warn("Home directory of {0}: {1}", name, ex.Message);
				home = null;
			}
			if (home == null)
			{
				Reply(530, MessageID.HomeDirNotSet);
				return;
			}
			authentication = session.ActivateAuthentication();
			session.SetLoggedIn(true);
			site.GetSiteMonitor().Increment(MonitorCounter.Logins, GetConnectionInfo().GetProtocol());
			Reply(230, MessageID.LoggedIn, session.UserName);
		}

		/// <summary>The site's per-user and anonymous limits; the count includes this connection, whose user is set.</summary>
		private bool CheckSessionLimits(UserAccountBase user, bool anonymous)
		{
			if (anonymous)
			{
				ConfigDataSet.SiteRow row = GetSiteRow();
				int max = row.IsNull("AnonymousMaxConnections") ? 0 : row.AnonymousMaxConnections;
				if (max > 0 && site.CountUserSessions(user.UserName) > max)
				{
					Reply(421, MessageID.TooManyAnonConnections);
					Close();
					return false;
				}
			}
			else
			{
				int max = site.Configuration.MaxConnectionsPerUser;
				if (max > 0 && site.CountUserSessions(user.UserName) > max)
				{
					Reply(421, MessageID.TooManyConnections);
					Close();
					return false;
				}
			}
			return true;
		}

		/// <summary>530, recorded with the site's auto-ban manager; too many attempts close the connection.</summary>
		private void LoginFailed(string name)
		{
			loginAttempts++;
			site.AutoBanner.RecordFailedAttempt(remoteEndPoint.Address);
			Reply(530, MessageID.LoginIncorrect);
			int max = site.Configuration.MaxLoginAttempts;
			if (max > 0 && loginAttempts >= max)
			{
				log.Info("{0} failed to log in {1} times - closing", remoteEndPoint, loginAttempts);
				Close();
			}
		}

		#endregion

		#region Settings commands

		private void Opts(string arg)
		{
			string[] parts = arg.ToUpperInvariant().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			if (parts.Length >= 1 && parts[0] == "UTF8")
			{
				if (parts.Length == 1 || parts[1] == "ON")
				{
					encoding = new UTF8Encoding(false);
					Reply(200, MessageID.OptsUTF8On);
				}
				else
				{
					encoding = GetSiteEncoding();
					Reply(200, MessageID.OptsUTF8Off, encoding.WebName);
				}
			}
			else if (parts.Length >= 2 && parts[0] == "MODE" && parts[1] == "Z")
			{
				if (parts.Length == 4 && parts[2] == "LEVEL")
				{
					int level;
					if (int.TryParse(parts[3], out level) && level >= 0 && level <= 9)
					{
						zLevel = level;
						Reply(200, MessageID.OptsSetOK, "LEVEL", level);
					}
					else
						Reply(501, MessageID.OptsInvalid, "LEVEL");
				}
				else if (parts.Length >= 3)
					Reply(501, MessageID.OptsNotAvailable, parts[2]);
				else
					Reply(501, MessageID.OptsNotUnderstood);
			}
			else
			{
				Reply(501, MessageID.OptsNotUnderstood);
			}
		}

		private void Lang(string arg)
		{
			CultureInfo requested;
			try
			{
				requested = arg == "" ? site.Configuration.DefaultCulture : CultureInfo.GetCultureInfo(arg);
			}
			catch (ArgumentException)
			{
				Reply(504, MessageID.InvalidLangName);
				return;
			}
			if (requested.Name != "en-US" && !GetServer().IsLanguageSupported(requested))
			{
				Reply(504, MessageID.InvalidLangName);
				return;
			}
			culture = requested;
			Reply(200, MessageID.LangOK, culture.Name);
		}

		private void Type(string arg)
		{
			string type = arg.ToUpperInvariant();
			if (type == "I" || type == "L 8" || type == "L8")
				binary = true;
			else if (type == "A" || type == "A N")
				binary = false;
			else
			{
				Reply(504, MessageID.TypeNotUnderstood, arg);
				return;
			}
			Reply(200, MessageID.TypeSet, type);
		}

		private void Mode(string arg)
		{
			string mode = arg.ToUpperInvariant();
			if (mode == "S" || mode == "Z")
			{
				modeZ = mode == "Z";
				Reply(200, MessageID.ModeEnabled, mode);
			}
			else
				Reply(504, MessageID.ModeNotUnderstood, arg);
		}

		private void Rest(string arg)
		{
			long offset;
			if (!long.TryParse(arg, out offset) || offset < 0)
			{
				Reply(501, MessageID.RestartMarkerInvalid);
				return;
			}
			restartOffset = offset;
			Reply(350, MessageID.RestartMarker, offset);
		}

		#endregion

		#region FTPS

		private void Auth(string arg)
		{
			string type = arg.ToUpperInvariant();
			if (type != "TLS" && type != "SSL" && type != "TLS-C" && type != "TLS-P")
			{
				Reply(504, MessageID.UnknownAuthType);
				return;
			}
			if (!site.GetFtpSettings().FTPSEnabled)
			{
				Reply(502, MessageID.NotEnabled, "AUTH");
				return;
			}
			if (site.GetFtpSettings().GetServerCertificate() == null)
			{
				Reply(431, MessageID.CertificateUnavailable);
				return;
			}
			Reply(234, MessageID.AuthSuccessful, type);
			controlStream = AuthenticateTls(plainStream);
			secured = true;
			protectData = type == "TLS-P";
			if (GetConnectionInfo() is FtpHandler)
				((FtpHandler)GetConnectionInfo()).SetSecureMode(true);
		}

		private void Pbsz()
		{
			if (!secured)
			{
				Reply(503, MessageID.AuthRequired);
				return;
			}
			pbsz = true;
			Reply(200, MessageID.CommandSuccessful, "PBSZ=0");
		}

		private void Prot(string arg)
		{
			if (!pbsz)
			{
				Reply(503, MessageID.PbszRequired);
				return;
			}
			string level = arg.ToUpperInvariant();
			if (level != "C" && level != "P")
			{
				Reply(536, MessageID.RequestedProtLevelNotSupported);
				return;
			}
			protectData = level == "P";
			Reply(200, MessageID.CommandSuccessful, "PROT " + level);
		}

		/// <summary>CCC: back to the plain control connection, without a TLS closure.</summary>
		private void Ccc()
		{
			if (!secured)
			{
				Reply(533, MessageID.OutOfSequence, "CCC");
				return;
			}
			Reply(200, MessageID.CccWithoutSSLClosure, "CCC");
			controlStream = plainStream;
		}

		/// <summary>TLS with the site's FTPS certificate; FTPSVerifyClient requires a client certificate.</summary>
		protected Stream AuthenticateTls(Stream inner)
		{
			return AuthenticateTls(inner, site.GetFtpSettings(), GetSiteRow().FTPSVerifyClient);
		}

		#endregion

		#region Navigation and file commands

		private VirtualPath Resolve(string path)
		{
			return Session.ResolveVirtualDirectory(path);
		}

		private void Cwd(string arg)
		{
			if (!RequireArgument(arg))
				return;
			try
			{
				Session.ChangeDirectoryPath(arg);
			}
			catch (VirtualNotFoundException)
			{
				Reply(550, MessageID.DirNotExist);
				return;
			}
			Reply(250, MessageID.ChangedDir, Session.GetCurrentRelativePath());
		}

		private void Dele(string arg)
		{
			if (!RequireArgument(arg))
				return;
			VirtualPath path = Resolve(arg);
			if (path.DirectoryExists(Session))
			{
				Reply(550, MessageID.IsADirectory, arg);
				return;
			}
			if (!path.FileExists(Session))
			{
				Reply(550, MessageID.NoSuchFile, arg);
				return;
			}
			path.DeleteFile(Session);
			Reply(250, MessageID.CommandOK, "DELE");
		}

		private void Mkd(string arg)
		{
			if (!RequireArgument(arg))
				return;
			VirtualPath path = Resolve(arg);
			if (path.DirectoryExists(Session))
			{
				Reply(550, MessageID.DirectoryExists, arg);
				return;
			}
			if (path.FileExists(Session))
			{
				Reply(550, MessageID.FileExists, arg);
				return;
			}
			Session.CreateDirectory(arg);
			Reply(257, MessageID.CreatedDir, Session.GetUserRootRelativePath(path.GetPath()));
		}

		private void Rmd(string arg)
		{
			if (!RequireArgument(arg))
				return;
			VirtualPath path = Resolve(arg);
			if (!path.DirectoryExists(Session))
			{
				Reply(550, path.FileExists(Session) ? MessageID.IsAFile : MessageID.NoSuchFile, arg);
				return;
			}
			path.RemoveDirectory(Session);
			Reply(250, MessageID.CommandOK, "RMD");
		}

		private void Rnfr(string arg)
		{
			if (!RequireArgument(arg))
				return;
			VirtualPath path = Resolve(arg);
			if (!path.AnyExists(false, Session))
			{
				Reply(550, MessageID.NoSuchFile, arg);
				return;
			}
			renameFrom = path;
			Reply(350, MessageID.ReadyForDestinationName);
		}

		private void Rnto(string arg)
		{
			VirtualPath from = renameFrom;
			renameFrom = null;
			if (from == null)
			{
				Reply(503, MessageID.OutOfSequence, "RNTO");
				return;
			}
			if (!RequireArgument(arg))
				return;
			VirtualPath to = Resolve(arg);
			try
			{
				from.MoveTo(Session, to);
			}
			catch (VirtualFilePermissionException)
			{
				if (from.FileExists(Session) && !site.Configuration.IsAllowedFilename(to.Name))
				{
					Reply(553, MessageID.FilenameNotAllowed);
					return;
				}
				throw;
			}
			Reply(250, MessageID.RenameSuccessful);
		}

		private VirtualPath ResolveFile(string arg)
		{
			VirtualPath path = Resolve(arg);
			if (path.DirectoryExists(Session))
			{
				Reply(550, MessageID.IsADirectory, arg);
				return null;
			}
			if (!path.FileExists(Session))
			{
				Reply(550, MessageID.NoSuchFile, arg);
				return null;
			}
			return path;
		}

		private void Size(string arg)
		{
			if (!RequireArgument(arg))
				return;
			VirtualPath path = ResolveFile(arg);
			if (path != null)
				Reply(213, MessageID.FileSize, path.GetFileLength(Session));
		}

		private static string FormatTime(DateTime time)
		{
			return time.ToUniversalTime().ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture);
		}

		private static bool TryParseTime(string text, out DateTime time)
		{
			return DateTime.TryParseExact(text.Length > 14 ? text.Substring(0, 14) : text, "yyyyMMddHHmmss",
				CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out time);
		}

		private void Mdtm(string arg)
		{
			if (!RequireArgument(arg))
				return;
			int space = arg.IndexOf(' ');
			DateTime time;
			if (space == 14 && TryParseTime(arg.Substring(0, space), out time))
			{
				SetTime(arg.Substring(space + 1), time, 213);
				return;
			}
			VirtualPath path = ResolveFile(arg);
			if (path != null)
				Reply(213, MessageID.FileTimestamp, FormatTime(path.GetModifiedTime(Session)));
		}

		private void Mfmt(string arg)
		{
			int space = arg.IndexOf(' ');
			DateTime time;
			if (space < 0)
			{
				Reply(501, MessageID.MissingArgument);
				return;
			}
			if (!TryParseTime(arg.Substring(0, space), out time))
			{
				Reply(501, MessageID.InvalidDateTime);
				return;
			}
			SetTime(arg.Substring(space + 1), time, 213);
		}

		private void SetTime(string file, DateTime time, int code)
		{
			VirtualPath path = ResolveFile(file);
			if (path == null)
				return;
			path.SetModifiedTime(Session, time.ToLocalTime());
			Reply(code, MessageID.SetFileTimestamp, FormatTime(time), file);
		}

		private void Xcrc(string arg)
		{
			if (!RequireArgument(arg))
				return;
			string file = arg;
			long start = 0, end = -1;
			string[] parts = arg.Split(' ');
			if (parts.Length >= 3 && long.TryParse(parts[parts.Length - 2], out start) && long.TryParse(parts[parts.Length - 1], out end))
				file = string.Join(" ", parts, 0, parts.Length - 2);
			else
				start = 0;
			if (file.StartsWith("\"") && file.EndsWith("\"") && file.Length > 1)
				file = file.Substring(1, file.Length - 2);
			VirtualPath path = ResolveFile(file);
			if (path == null)
				return;
			uint crc = 0xFFFFFFFF;
			using (Stream stream = path.OpenRead(Session))
			{
				if (start > 0)
					stream.Seek(start, SeekOrigin.Begin);
				byte[] buffer = new byte[65536];
				long left = end < 0 ? long.MaxValue : end - start;
				int read;
				while (left > 0 && (read = stream.Read(buffer, 0, (int)Math.Min(buffer.Length, left))) > 0)
				{
					crc = Crc32.Update(crc, buffer, read);
					left -= read;
				}
			}
			Reply(250, MessageID.XCRC, (crc ^ 0xFFFFFFFF).ToString("X8"));
		}

		private void Stat(string arg)
		{
			if (arg == "")
			{
				BaseFtpSession session = Session;
				StringBuilder status = new StringBuilder(Crlf);
				status.Append(" Connected to ").Append(localEndPoint.Address).Append(Crlf);
				status.Append(" Connected from ").Append(remoteEndPoint.Address).Append(Crlf);
				if (session.IsLoggedIn())
					status.Append(" Logged in as ").Append(session.UserName).Append(Crlf);
				status.Append(" TYPE: ").Append(binary ? "BINARY" : "ASCII").Append("; MODE: ").Append(modeZ ? "Z" : "S").Append(Crlf);
				Reply(211, MessageID.Status, "", status.ToString());
				return;
			}
			if (!Session.IsLoggedIn())
			{
				Reply(530, MessageID.PleaseLogin);
				return;
			}
			SendReply(213, "Status of " + arg + ":" + Crlf + string.Join(Crlf, ListLines(arg, false).ToArray()) + Crlf + "End of status.");
		}

		#endregion

		#region Listing

		private ListingFormat GetListingFormat()
		{
			ConfigDataSet.SiteRow row = GetSiteRow();
			try
			{
				if (row != null && !row.IsNull("ListingFormatID"))
					return ListingFormat.Parse(row.ListingFormatID);
			}
			catch (ServerException ex)
			{
				log.Warn(ex.Message);
			}
			return ListingFormat.GetDefault();
		}

		/// <summary>The listing lines of a folder (or of one file); "-a"-style options are skipped and a
		/// last path segment holding * or ? is the pattern.</summary>
		internal List<string> ListLines(string arg, bool namesOnly)
		{
			string path = arg;
			while (path.StartsWith("-"))
			{
				int space = path.IndexOf(' ');
				path = space < 0 ? "" : path.Substring(space + 1).TrimStart();
			}
			string pattern = null;
			int slash = path.LastIndexOf('/');
			string last = path.Substring(slash + 1);
			if (last.IndexOf('*') >= 0 || last.IndexOf('?') >= 0)
			{
				pattern = last;
				path = slash < 0 ? "" : (slash == 0 ? "/" : path.Substring(0, slash));
			}
			VirtualPath folder = Resolve(path);
			List<VirtualFileInfo> infos;
			if (!folder.DirectoryExists(Session))
			{
				if (!folder.FileExists(Session))
					throw new VirtualFileNotFoundException(path);
				infos = new List<VirtualFileInfo>();
				infos.Add(folder.GetFileInfo(Session));
			}
			else
			{
				infos = folder.ListFiles(Session, pattern);
			}
			infos.Sort(delegate(VirtualFileInfo a, VirtualFileInfo b) { return string.CompareOrdinal(a.Name, b.Name); });
			ListingFormat format = namesOnly ? ListingFormat.FILENAME : GetListingFormat();
			List<string> lines = new List<string>();
			foreach (VirtualFileInfo info in infos)
				lines.Add(FormatEntry(format, info));
			return lines;
		}

		private string FormatEntry(ListingFormat format, VirtualFileInfo info)
		{
			DateTime time = info.LastWriteTime;
			if (format == ListingFormat.WINDOWS)
			{
				return time.ToString("MM-dd-yy  hh:mmtt", CultureInfo.InvariantCulture) + " "
					+ (info.IsDirectory ? "      <DIR>         " : info.Length.ToString().PadLeft(20)) + " " + info.Name;
			}
			if (format == ListingFormat.UNIX)
			{
				string permissions = info.Permissions != null ? info.Permissions.GetUnixPermissionString(info.IsDirectory)
					: (info.IsDirectory || info.IsExecutable ? VirtualFileInfo.EXE_DEFAULT_PERMS : VirtualFileInfo.NON_EXE_DEFAULT_PERMS);
				string owner = GetOwnerName(info.OwnerID, true);
				string group = GetOwnerName(info.GroupID, false);
				string date = time > DateTime.Now.AddMonths(-6)
					? time.ToString("MMM dd HH:mm", CultureInfo.InvariantCulture)
					: time.ToString("MMM dd  yyyy", CultureInfo.InvariantCulture);
				return (info.IsDirectory ? "d" : "-") + permissions + " 1 " + owner.PadRight(8) + " " + group.PadRight(8) + " "
					+ info.Length.ToString().PadLeft(12) + " " + date + " " + info.Name;
			}
			return info.Name;
		}

		private string GetOwnerName(Guid id, bool user)
		{
			string name = null;
			if (id != Guid.Empty)
				name = user ? site.UserManager.GetUserName(id) : site.UserManager.GetGroupName(id);
			return string.IsNullOrEmpty(name) ? "ftp" : name.Replace(' ', '_');
		}

		private void List(string arg, bool namesOnly)
		{
			List<string> lines;
			try
			{
				lines = ListLines(arg, namesOnly);
			}
			catch (VirtualNotFoundException)
			{
				Reply(550, MessageID.NoSuchFile, arg);
				return;
			}
			StringBuilder text = new StringBuilder();
			foreach (string line in lines)
				text.Append(line).Append(Crlf);
			byte[] data = encoding.GetBytes(text.ToString());
			transferIsUpload = false;
			StartTransfer(MessageID.OpeningDataForList, null, delegate(Stream stream)
			{
				stream.Write(data, 0, data.Length);
				return data.Length;
			}, null);
		}

		#endregion

		#region Transfers

		private void Retr(string arg)
		{
			if (!RequireArgument(arg))
				return;
			VirtualPath path = ResolveFile(arg);
			if (path == null)
				return;
			BaseFtpSession session = Session;
			Stream file = path.OpenRead(session);
			long offset = restartOffset;
			restartOffset = 0;
			if (offset > 0)
			{
				if (!file.CanSeek)
				{
					file.Close();
					Reply(550, MessageID.CannotRestartStream, arg);
					return;
				}
				file.Seek(offset, SeekOrigin.Begin);
			}
			transferIsUpload = false;
			StartTransfer(MessageID.OpeningDataForFile, arg, delegate(Stream stream)
			{
				return Copy(file, stream);
			}, delegate(long bytes, Exception ex)
			{
				file.Close();
				path.CloseReadStream(session, file, bytes, ex);
				site.GetSiteMonitor().Increment(MonitorCounter.FilesDownloaded, GetConnectionInfo().GetProtocol());
				site.GetSiteMonitor().Add(MonitorCounter.BytesDownloaded, GetConnectionInfo().GetProtocol(), (int)bytes);
			});
		}

		private void Store(string arg, bool append)
		{
			if (!RequireArgument(arg))
				return;
			BaseFtpSession session = Session;
			VirtualPath path = Resolve(arg);
			if (path.DirectoryExists(session))
			{
				Reply(550, MessageID.IsADirectory, arg);
				return;
			}
			if (session.HasQuota() && session.GetStorageUsed() >= session.QuotaStorage)
			{
				Reply(552, MessageID.QuotaReached, session.QuotaStorage);
				return;
			}
			Stream file;
			try
			{
				file = path.OpenWrite(session, VirtualFileMode.OpenOrCreate);
			}
			catch (VirtualFilePermissionException)
			{
				if (!site.Configuration.IsAllowedFilename(path.Name))
				{
					Reply(553, MessageID.FilenameNotAllowed);
					return;
				}
				throw;
			}
			long offset = restartOffset;
			restartOffset = 0;
			if (append)
				file.Seek(0, SeekOrigin.End);
			else
			{
				file.SetLength(offset);
				file.Seek(offset, SeekOrigin.Begin);
			}
			transferIsUpload = true;
			StartTransfer(MessageID.OpeningDataForFile, arg, delegate(Stream stream)
			{
				return Copy(stream, file);
			}, delegate(long bytes, Exception ex)
			{
				file.Close();
				path.CloseWriteStream(session, file, bytes, ex);
				session.SetStorageUsed(bytes);
				site.GetSiteMonitor().Increment(MonitorCounter.FilesUploaded, GetConnectionInfo().GetProtocol());
				site.GetSiteMonitor().Add(MonitorCounter.BytesUploaded, GetConnectionInfo().GetProtocol(), (int)bytes);
			});
		}

		private long Copy(Stream from, Stream to)
		{
			byte[] buffer = new byte[65536];
			long total = 0;
			int read;
			while (!aborted && (read = from.Read(buffer, 0, buffer.Length)) > 0)
			{
				to.Write(buffer, 0, read);
				total += read;
			}
			if (aborted)
				throw new IOException("Transfer aborted");
			return total;
		}

		internal delegate long TransferAction(Stream data);
		internal delegate void TransferEnd(long bytes, Exception ex);

		/// <summary>150, then the data connection and the action on the transfer thread, then 226 (or 425/426).</summary>
		private void StartTransfer(MessageID opening, string name, TransferAction action, TransferEnd end)
		{
			if (passiveListener == null && activeEndPoint == null)
			{
				if (end != null)
					end(0, new IOException("No data connection"));
				Reply(425, MessageID.CantOpenData);
				return;
			}
			string mode = binary ? "BINARY" : "ASCII";
			if (name == null)
				Reply(150, opening, mode);
			else
				Reply(150, opening, mode, name);
			aborted = false;
			Session.SetBusy(true);
			transfer = new Thread(delegate()
			{
				Logger.SetTag(GetLogTag());
				long bytes = 0;
				Exception error = null;
				bool connected = false;
				try
				{
					Stream data = OpenData();
					connected = true;
					try
					{
						if (modeZ)
							bytes = TransferCompressed(data, action);
						else
							bytes = action(data);
					}
					finally
					{
						data.Close();
					}
				}
				catch (Exception ex)
				{
					error = ex;
					log.Info("Transfer failed: {0}", ex.Message);
				}
				finally
				{
					CloseData();
					Session.SetBusy(false);
				}
				try
				{
					if (end != null)
						end(bytes, error);
				}
				catch (Exception ex)
				{
					log.Warn("Closing transfer: {0}", ex.Message);
				}
				if (!open)
					return;
				if (error == null)
					Reply(226, MessageID.TransferComplete, name == null ? "" : " (" + bytes + " bytes)");
				else if (!connected)
					Reply(425, MessageID.CantOpenData);
				else
					Reply(426, MessageID.TransferAborted);
				Logger.ClearTag();
			});
			transfer.IsBackground = true;
			transfer.Start();
		}

		/// <summary>MODE Z: a zlib stream (header, deflate data, Adler-32) over the data connection.</summary>
		private long TransferCompressed(Stream data, TransferAction action)
		{
			if (transferIsUpload)
			{
				data.ReadByte();
				data.ReadByte();
				using (DeflateStream inflater = new DeflateStream(data, CompressionMode.Decompress, true))
					return action(inflater);
			}
			AdlerStream counted = new AdlerStream();
			data.WriteByte(0x78);
			data.WriteByte(zLevel >= 6 ? (byte)0x9C : (byte)0x01);
			long bytes;
			using (DeflateStream deflater = new DeflateStream(data, zLevel == 0 ? CompressionLevel.NoCompression
				: zLevel < 6 ? CompressionLevel.Fastest : CompressionLevel.Optimal, true))
			{
				counted.Target = deflater;
				bytes = action(counted);
			}
			uint adler = counted.Adler;
			data.Write(new byte[] { (byte)(adler >> 24), (byte)(adler >> 16), (byte)(adler >> 8), (byte)adler }, 0, 4);
			return bytes;
		}

		private bool transferIsUpload;

		private void WaitTransfer()
		{
			Thread running = transfer;
			if (running != null && running != Thread.CurrentThread)
				running.Join();
			transfer = null;
		}

		private void Abort()
		{
			Thread running = transfer;
			if (running != null && running.IsAlive)
			{
				aborted = true;
				CloseData();
				running.Join();
				transfer = null;
			}
			Reply(226, MessageID.AbortSuccessful);
		}

		#endregion

		#region Data connections

		private void Pasv(bool extended)
		{
			CloseData();
			ConfigDataSet.SiteRow row = GetSiteRow();
			int min = row.IsNull("PASVPortMin") ? 0 : row.PASVPortMin;
			int max = row.IsNull("PASVPortMax") ? 0 : row.PASVPortMax;
			IPAddress address = localEndPoint.Address;
			TcpListener listener = null;
			if (min > 0 && max >= min)
			{
				for (int port = min; port <= max && listener == null; port++)
				{
					try
					{
						listener = new TcpListener(address, port);
						listener.Start(1);
					}
					catch (SocketException)
					{
						listener = null;
					}
				}
			}
			else
			{
				listener = new TcpListener(address, 0);
				listener.Start(1);
			}
			if (listener == null)
			{
				Reply(425, MessageID.CantOpenData);
				return;
			}
			passiveListener = listener;
			int listenPort = ((IPEndPoint)listener.LocalEndpoint).Port;
			if (extended)
			{
				SendReply(229, GetServer().FormatMessage(culture, MessageID.EnteringPassiveMode, new object[] { "(|||" + listenPort + "|)" }));
				return;
			}
			IPAddress shown = address;
			if (!row.IsNull("PASVIP") && row.PASVIP.Trim() != "")
			{
				IPAddress configured;
				if (IPAddress.TryParse(row.PASVIP.Trim(), out configured))
					shown = configured;
				else
				{
					try
					{
						shown = Array.Find(Dns.GetHostAddresses(row.PASVIP.Trim()), a => a.AddressFamily == AddressFamily.InterNetwork) ?? address;
					}
					catch (SocketException ex)
					{
						log.Warn("PASV IP {0}: {1}", row.PASVIP, ex.Message);
					}
				}
			}
			if (shown.IsIPv4MappedToIPv6)
				shown = shown.MapToIPv4();
			string hostPort = "(" + shown.ToString().Replace('.', ',') + "," + (listenPort >> 8) + "," + (listenPort & 0xFF) + ")";
			Reply(227, MessageID.EnteringPassiveMode, hostPort);
		}

		private void Port(string arg)
		{
			string[] parts = arg.Split(',');
			int[] values = new int[6];
			bool valid = parts.Length == 6;
			for (int i = 0; valid && i < 6; i++)
				valid = int.TryParse(parts[i].Trim(), out values[i]) && values[i] >= 0 && values[i] <= 255;
			if (!valid)
			{
				Reply(501, MessageID.IllegalPort);
				return;
			}
			SetActive(new IPEndPoint(IPAddress.Parse(values[0] + "." + values[1] + "." + values[2] + "." + values[3]), values[4] * 256 + values[5]), "PORT");
		}

		private void Eprt(string arg)
		{
			if (arg.Length < 4)
			{
				Reply(501, MessageID.IllegalPort);
				return;
			}
			string[] parts = arg.Split(arg[0]);
			IPAddress address;
			int port;
			if (parts.Length < 4 || !IPAddress.TryParse(parts[2], out address) || !int.TryParse(parts[3], out port) || port <= 0 || port > 65535)
			{
				Reply(501, MessageID.IllegalPort);
				return;
			}
			SetActive(new IPEndPoint(address, port), "EPRT");
		}

		/// <summary>Active mode connects only back to the client's own address.</summary>
		private void SetActive(IPEndPoint endPoint, string command)
		{
			IPAddress client = remoteEndPoint.Address.IsIPv4MappedToIPv6 ? remoteEndPoint.Address.MapToIPv4() : remoteEndPoint.Address;
			if (!endPoint.Address.Equals(client) || endPoint.Port < 1024)
			{
				Reply(501, MessageID.IllegalPort);
				return;
			}
			CloseData();
			activeEndPoint = endPoint;
			Reply(200, MessageID.CommandOK, command);
		}

		/// <summary>The data connection of the last PASV/EPSV or PORT/EPRT, with the stalled timeout.</summary>
		protected virtual Stream OpenData()
		{
			Socket data;
			if (passiveListener != null)
			{
				TcpListener listener = passiveListener;
				ConfigDataSet.SiteRow row = GetSiteRow();
				int wait = row.IsNull("TimeoutPassiveWait") || row.TimeoutPassiveWait <= 0 ? 60000 : row.TimeoutPassiveWait;
				IAsyncResult accept = listener.BeginAcceptSocket(null, null);
				if (!accept.AsyncWaitHandle.WaitOne(wait))
					throw new IOException("No data connection within " + wait + " ms");
				data = listener.EndAcceptSocket(accept);
			}
			else
			{
				data = new Socket(activeEndPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
				data.Connect(activeEndPoint);
			}
			dataSocket = data;
			int stalled = site.Configuration.TimeoutStalled;
			if (stalled > 0)
			{
				data.ReceiveTimeout = stalled;
				data.SendTimeout = stalled;
			}
			return WrapData(new NetworkStream(data, true));
		}

		/// <summary>The stream transfers use on the data connection (FTPS protects it here).</summary>
		protected virtual Stream WrapData(Stream data)
		{
			return protectData ? AuthenticateTls(data) : data;
		}

		private void CloseData()
		{
			TcpListener listener = passiveListener;
			passiveListener = null;
			if (listener != null)
				listener.Stop();
			activeEndPoint = null;
			Socket data = dataSocket;
			dataSocket = null;
			if (data != null)
			{
				try
				{
					data.Shutdown(SocketShutdown.Both);
				}
				catch (SocketException)
				{
				}
				catch (ObjectDisposedException)
				{
				}
				data.Close();
			}
		}

		#endregion

		/// <summary>Passes writes on to the deflater and keeps the Adler-32 of the plain bytes.</summary>
		private class AdlerStream : Stream
		{
			private readonly Adler32 adler32 = new Adler32();
			private long value = 1;
			internal Stream Target;

			internal uint Adler { get { return (uint)value; } }

			public override void Write(byte[] buffer, int offset, int count)
			{
				value = adler32.Compute(value, buffer, offset, count);
				Target.Write(buffer, offset, count);
			}

			public override bool CanRead { get { return false; } }
			public override bool CanSeek { get { return false; } }
			public override bool CanWrite { get { return true; } }
			public override long Length { get { throw new NotSupportedException(); } }
			public override long Position { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
			public override void Flush() { Target.Flush(); }
			public override int Read(byte[] buffer, int offset, int count) { throw new NotSupportedException(); }
			public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
			public override void SetLength(long length) { throw new NotSupportedException(); }
		}

		/// <summary>CRC-32 (IEEE 802.3) for XCRC.</summary>
		private static class Crc32
		{
			private static readonly uint[] table = CreateTable();

			private static uint[] CreateTable()
			{
				uint[] result = new uint[256];
				for (uint n = 0; n < 256; n++)
				{
					uint c = n;
					for (int k = 0; k < 8; k++)
						c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
					result[n] = c;
				}
				return result;
			}

			internal static uint Update(uint crc, byte[] buffer, int count)
			{
				for (int i = 0; i < count; i++)
					crc = table[(crc ^ buffer[i]) & 0xFF] ^ (crc >> 8);
				return crc;
			}
		}
	}
}
