using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

using EnterpriseDT.Net.FtpServer.Config;
using EnterpriseDT.Net.FtpServer.Core;
using EnterpriseDT.Net.FtpServer.FileSystem;
using EnterpriseDT.Util.Debug;
using FieldFormatting;
using FtpServer.Sessions;
using ProtocolHandling;
using UserAccounts;
using UserSessions;
using VirtualFileSystem;

namespace HttpProtocol
{
	/// <summary>
	/// An HTTP/1.1 connection (HTTPS: TLS with the site certificate first). Serves GET and HEAD of files and of
	/// folders (the site's listing template) and POST of multipart/form-data uploads to folders, for the user of
	/// the request's basic authentication or the site's anonymous user, through the session's virtual file system.
	/// </summary>
	internal class HttpSession : ConnectionHandler
	{
		private static Logger log = Logger.GetLogger("HttpSession");

		private Socket socket;
		private bool isHttps;
		private Stream stream;			// what responses are written to (the TLS stream for HTTPS)
		private Stream input;			// buffered reads of stream
		private Thread thread;
		private volatile bool open;
		private IDisposable authentication;
		private string credentials;		// the Authorization value the session's user logged in with

		/// <param name="isHttps">TLS on the connection</param>
		/// <param name="secure">the listener's flag (the IP filter's action was AllowAlways)</param>
		internal HttpSession(Site site, ProtocolHandler handler, Socket socket, bool isHttps, bool secure, ILogTag tag)
			: base(site, handler, secure, tag)
		{
			this.socket = socket;
			this.isHttps = isHttps;
		}

		public override string GetProtocolName()
		{
			return GetConnectionInfo().Name;
		}

		internal override void Initialize()
		{
			localEndPoint = (IPEndPoint)socket.LocalEndPoint;
			remoteEndPoint = (IPEndPoint)socket.RemoteEndPoint;
			Session = new UserSession(this, site, localEndPoint, remoteEndPoint);
		}

		internal override void Open()
		{
			open = true;
			thread = new Thread(Run);
			thread.IsBackground = true;
			thread.Name = (isHttps ? "HTTPS " : "HTTP ") + remoteEndPoint;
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
			try
			{
				if (stream != null)
					stream.Close();
				socket.Close();
			}
			catch (Exception ex)
			{
				log.Debug("Closing: {0}", ex.Message);
			}
			Logout();
			if (GetSiteContext() != null)
				GetSiteContext().ConnectionClosed(this);
		}

		/// <summary>The keep-alive timeout (TimeoutHTTP, ms); 0 waits without limit.</summary>
		private int GetTimeout()
		{
			ConfigDataSet.SiteRow row = GetSiteRow();
			if (row == null || row.IsNull("TimeoutHTTP") || row.TimeoutHTTP <= 0)
				return 0;
			return (int)Math.Min(row.TimeoutHTTP, int.MaxValue);
		}

		/// <summary>The connection's thread: TLS for HTTPS, the licence and connection limits, then one request after another.</summary>
		private void Run()
		{
			Logger.SetTag(GetLogTag());
			try
			{
				int timeout = GetTimeout();
				socket.ReceiveTimeout = timeout;
				socket.SendTimeout = timeout;
				stream = new NetworkStream(socket, false);
				if (isHttps && !StartTls())
					return;
				input = new BufferedStream(stream, 8192);
				if (!Admit())
					return;
				while (open)
				{
					HttpRequest request;
					try
					{
						request = HttpRequest.Read(input);
					}
					catch (HttpException ex)
					{
						log.Info("Bad request: {0}", ex.Message);
						SendError(null, ex.Status, ex.Message, false);
						break;
					}
					if (request == null)
						break;
					if (!Serve(request))
						break;
				}
			}
			catch (IOException ex)
			{
				log.Debug("Connection ended: {0}", ex.Message);
			}
			catch (ObjectDisposedException)
			{
			}
			catch (Exception ex)
			{
				log.Error("HTTP session failed", ex);
			}
			finally
			{
				Close();
				Logger.ClearTag();
			}
		}

		/// <summary>The TLS handshake as server with the site certificate and the site's SSL versions.</summary>
		private bool StartTls()
		{
			if (site.GetHttpSettings().GetServerCertificate() == null)
			{
				log.Error("HTTPS: the site has no server certificate - closing {0}", this);
				return false;
			}
			try
			{
				stream = AuthenticateTls(stream, site.GetHttpSettings(), false);
			}
			catch (Exception ex)
			{
				log.Info("HTTPS: TLS handshake with {0} failed: {1}", remoteEndPoint, ex.Message);
				return false;
			}
			return true;
		}

		/// <summary>Refuses what the licence (only local clients while restricted) or MaxConnectionsHTTP refuses.</summary>
		private bool Admit()
		{
			if (IsRefusedWhileRestricted())
			{
				log.Info("{0}: server restricted to local clients ({1})", remoteEndPoint, site.Server.GetServerMode());
				RefuseFirst(403, "The server accepts only local clients in " + site.Server.GetServerMode());
				return false;
			}
			int max = site.Configuration.MaxConnectionsHTTP;
			if (max > 0 && GetSiteContext() != null)
			{
				// HTTP and HTTPS connections (the listeners of the default and implicit handlers), this one not counted
				int count = site.CountSpecialSessions();
				if (Array.IndexOf(GetSiteContext().GetConnections(), this) >= 0)
					count--;
				if (count >= max)
				{
					log.Info("{0}: too many HTTP connections ({1})", remoteEndPoint, count);
					RefuseFirst(503, "Too many connections");
					return false;
				}
			}
			return true;
		}

		/// <summary>Reads the first request (if it comes) and answers it with the status.</summary>
		private void RefuseFirst(int status, string message)
		{
			HttpRequest request = null;
			try
			{
				request = HttpRequest.Read(input);
			}
			catch (HttpException)
			{
			}
			SendError(request, status, message, false);
		}

		#region Requests

		/// <summary>Serves one request; false closes the connection.</summary>
		private bool Serve(HttpRequest request)
		{
			log.Debug("Request: {0} {1} {2}", request.Method, request.Target, request.Version);
			bool keepAlive = request.KeepAlive;
			long length = request.ContentLength;
			LimitedStream body = new LimitedStream(input, length < 0 ? 0 : length);
			try
			{
				if (request.GetHeader("Transfer-Encoding") != null)
					throw new HttpException(411, "A request body needs a Content-Length");
				switch (request.Method)
				{
					case "GET":
					case "HEAD":
					case "POST":
						break;
					default:
						throw new HttpException(405, "Method " + request.Method + " is not allowed");
				}
				if (!Authenticate(request, ref keepAlive))
					return keepAlive && body.Skip();
				BaseFtpSession session = Session;
				VirtualPath path = session.ResolveVirtualDirectory(request.Path);
				if (request.Method == "POST")
					Upload(request, path, body, ref keepAlive);
				else if (path.DirectoryExists(session))
					SendListing(request, path, keepAlive);
				else if (path.FileExists(session))
					SendFile(request, path, keepAlive);
				else
					throw new VirtualFileNotFoundException(request.Path);
			}
			catch (HttpException ex)
			{
				log.Info("{0} {1}: {2}", request.Method, request.Path, ex.Message);
				keepAlive = false;
				SendError(request, ex.Status, ex.Message, keepAlive);
			}
			catch (VirtualFilePermissionException ex)
			{
				log.Info("{0} {1}: {2}", request.Method, request.Path, ex.Message);
				SendError(request, 403, "Permission denied: " + request.Path, keepAlive = keepAlive && body.Skip());
			}
			catch (VirtualNotFoundException)
			{
				SendError(request, 404, request.Path, keepAlive = keepAlive && body.Skip());
			}
			catch (InvalidVirtualPathException ex)
			{
				log.Info("{0} {1}: {2}", request.Method, request.Path, ex.Message);
				SendError(request, 404, request.Path, keepAlive = keepAlive && body.Skip());
			}
			catch (QuotaException ex)
			{
				log.Info("{0} {1}: {2}", request.Method, request.Path, ex.Message);
				SendError(request, 403, "Quota reached: " + request.Path, keepAlive = keepAlive && body.Skip());
			}
			catch (VirtualFileSystemException ex)
			{
				log.Warn("{0} {1}: {2}", request.Method, request.Path, ex.Message);
				SendError(request, 500, request.Path, keepAlive = false);
			}
			catch (UnauthorizedAccessException ex)
			{
				log.Warn("{0} {1}: {2}", request.Method, request.Path, ex.Message);
				SendError(request, 403, "Permission denied: " + request.Path, keepAlive = false);
			}
			return keepAlive && open && body.Skip();
		}

		#endregion

		#region Login

		/// <summary>
		/// Logs in the request's user: by basic authentication where the site allows it, else the site's anonymous
		/// user where HTTP allows it. A connection stays logged in while the requests bring the same credentials.
		/// Otherwise sends 401 and returns false.
		/// </summary>
		private bool Authenticate(HttpRequest request, ref bool keepAlive)
		{
			ConfigDataSet.SiteRow row = GetSiteRow();
			bool basic = !row.IsNull("HTTPBasicAuth") && row.HTTPBasicAuth;
			bool anonymousAllowed = !row.IsNull("AnonymousHTTPEnabled") && row.AnonymousHTTPEnabled;
			string name, password;
			bool hasCredentials = basic && request.GetBasicCredentials(out name, out password);
			string key = hasCredentials ? request.GetHeader("Authorization") : null;
			if (Session.IsLoggedIn() && key == credentials)
				return true;
			if (Session.IsLoggedIn())
				Logout();

			if (hasCredentials)
			{
				request.GetBasicCredentials(out name, out password);
				if (Login(name, password, false))
				{
					credentials = key;
					return true;
				}
				site.AutoBanner.RecordFailedAttempt(remoteEndPoint.Address);
				log.Info("Login of {0} failed", name);
			}
			else if (anonymousAllowed && Login("anonymous", "", true))
			{
				credentials = null;
				return true;
			}
			keepAlive = keepAlive && request.ContentLength <= 0;
			Dictionary<string, string> headers = new Dictionary<string, string>();
			if (basic)
				headers["WWW-Authenticate"] = "Basic realm=\"" + site.Name.Replace("\"", "'") + "\", charset=\"UTF-8\"";
			SendError(request, 401, request.Path, keepAlive, headers);
			return false;
		}

		/// <summary>Logs the session in as the user (as the FTP session's PASS does); false if that fails.</summary>
		private bool Login(string name, string password, bool anonymous)
		{
			BaseFtpSession session = Session;
			UserAccountBase user = null;
			try
			{
				user = anonymous ? site.UserManager.GetCachedUser(site, site.Configuration.AnonymousUserID)
					: site.UserManager.FindUser(site, session, name);
				if (user != null)
				{
					session.User = user;
					session.AuthenticateWithPassword(password);
					if (!(isHttps ? user.HTTPSEnabled : user.HTTPEnabled))
						throw new AuthenticationException("{0} is not enabled for {1}", isHttps ? "HTTPS" : "HTTP", user.UserName);
					VirtualPath home = session.HomeDirectory;
					if (home == null || !home.DirectoryExists(session))
						throw new AuthenticationException("{0} has no home folder", user.UserName);
				}
			}
			catch (Exception ex)
			{
				log.Info("Login of {0} failed: {1}", name, ex.Message);
				user = null;
			}
			if (user == null)
			{
				NewSession();
				return false;
			}
			authentication = session.ActivateAuthentication();
			session.SetLoggedIn(true);
			site.GetSiteMonitor().Increment(MonitorCounter.Logins, GetConnectionInfo().GetProtocol());
			return true;
		}

		/// <summary>Ends the session's login (its user and authentication) and starts a fresh session for the next one.</summary>
		private void Logout()
		{
			BaseFtpSession session = Session;
			if (session == null)
				return;
			session.ReleaseResources();
			if (authentication != null)
				authentication.Dispose();
			authentication = null;
			credentials = null;
			if (open)
				NewSession();
		}

		private void NewSession()
		{
			Session = new UserSession(this, site, localEndPoint, remoteEndPoint);
		}

		#endregion

		#region Files and folders

		/// <summary>The MIME type of a file name: the site's MimeType rows, then the built-in types; unknown
		/// types are served as application/octet-stream only where EnableAllMimeTypes is set, else null.</summary>
		internal static string GetMimeType(ConfigDataSet config, ConfigDataSet.SiteRow row, string fileName)
		{
			int dot = fileName.LastIndexOf('.');
			string extension = dot < 0 ? "" : fileName.Substring(dot + 1).ToLowerInvariant();
			foreach (ConfigDataSet.MimeTypeRow type in config.MimeType)
			{
				if (type.RowState == System.Data.DataRowState.Deleted || type.IsNull("SiteID") || type.SiteID != row.SiteID
					|| type.IsNull("Extension") || type.IsNull("MimeType"))
					continue;
				if (type.Extension.TrimStart('.').ToLowerInvariant() == extension)
					return type.MimeType;
			}
			string mimeType;
			if (extension != "" && Constants.MIME_TYPES.TryGetValue(extension, out mimeType))
				return mimeType;
			if (!row.IsNull("EnableAllMimeTypes") && row.EnableAllMimeTypes)
				return "application/octet-stream";
			return null;
		}

		private void SendFile(HttpRequest request, VirtualPath path, bool keepAlive)
		{
			BaseFtpSession session = Session;
			string mimeType = GetMimeType(site.Server.GetConfig(), GetSiteRow(), path.Name);
			if (mimeType == null)
			{
				log.Info("{0}: no MIME type for {1}", request.Path, path.Name);
				throw new VirtualFileNotFoundException(request.Path);
			}
			long length = path.GetFileLength(session);
			Dictionary<string, string> headers = new Dictionary<string, string>();
			headers["Last-Modified"] = path.GetModifiedTime(session).ToUniversalTime().ToString("r", CultureInfo.InvariantCulture);
			if (request.Method == "HEAD")
			{
				SendHead(200, mimeType, length, keepAlive, headers);
				return;
			}
			Stream file = path.OpenRead(session);
			long sent = 0;
			Exception error = null;
			try
			{
				SendHead(200, mimeType, length, keepAlive, headers);
				byte[] buffer = new byte[65536];
				int read;
				while (sent < length && (read = file.Read(buffer, 0, (int)Math.Min(buffer.Length, length - sent))) > 0)
				{
					stream.Write(buffer, 0, read);
					sent += read;
				}
				stream.Flush();
				if (sent < length)
					throw new IOException("File " + path.Name + " ended after " + sent + " of " + length + " bytes");
			}
			catch (Exception ex)
			{
				error = ex;
				throw;
			}
			finally
			{
				file.Close();
				path.CloseReadStream(session, file, sent, error);
				site.GetSiteMonitor().Increment(MonitorCounter.FilesDownloaded, GetConnectionInfo().GetProtocol());
				site.GetSiteMonitor().Add(MonitorCounter.BytesDownloaded, GetConnectionInfo().GetProtocol(), (int)sent);
			}
		}

		/// <summary>A folder's URL ends in a slash, so that the listing's relative links work; else 301 to it.</summary>
		private bool RedirectToFolder(HttpRequest request, bool keepAlive)
		{
			if (request.Path.EndsWith("/"))
				return false;
			string target = request.Target;
			int query = target.IndexOf('?');
			string location = query < 0 ? target + "/" : target.Substring(0, query) + "/" + target.Substring(query);
			Dictionary<string, string> headers = new Dictionary<string, string>();
			headers["Location"] = location;
			SendPage(request, 301, Encoding.UTF8.GetBytes("<a href=\"" + WebUtility.HtmlEncode(location) + "\">" + WebUtility.HtmlEncode(location) + "</a>"), keepAlive, headers);
			return true;
		}

		private void SendListing(HttpRequest request, VirtualPath folder, bool keepAlive)
		{
			if (RedirectToFolder(request, keepAlive))
				return;
			SendPage(request, 200, Encoding.UTF8.GetBytes(FormatListing(folder)), keepAlive, null);
		}

		/// <summary>The site's listing template (or the default one) filled with the folder's entries.</summary>
		internal string FormatListing(VirtualPath folder)
		{
			BaseFtpSession session = Session;
			List<VirtualFileInfo> entries = folder.ListFiles(session, null);
			entries.Sort(delegate(VirtualFileInfo a, VirtualFileInfo b) { return string.CompareOrdinal(a.Name, b.Name); });
			ConfigDataSet.SiteRow row = GetSiteRow();
			string template = row.IsNull("HTMLListingTemplate") || row.HTMLListingTemplate.Trim() == ""
				? Constants.DEFAULT_HTML_LISTING_TEMPLATE : row.HTMLListingTemplate;
			return FillListingTemplate(site.GetServerManager().CreateFileListFormat(), template,
				session.GetUserRootRelativePath(folder.GetPath()), entries, TimeZone.CurrentTimeZone);
		}

		/// <summary>Fills a listing template: the rules' entry fields, %FolderPath% and the server's time zone;
		/// a folder's %FileName% ends in a slash; names are escaped for HTML (in links, as URL paths).</summary>
		internal static string FillListingTemplate(FieldFormatRules format, string template, string folderPath,
			List<VirtualFileInfo> entries, TimeZone zone)
		{
			format.RegisterFormatter("%FileName%", delegate(string formatString, object data, object value)
			{
				VirtualFileInfo info = data as VirtualFileInfo;
				return info != null && info.IsDirectory ? value + "/" : value;
			});
			format.RegisterCalculator("%FolderPath%", delegate(string formatString, object data)
			{
				return folderPath;
			});
			DateTime now = DateTime.Now;
			format.RegisterCalculator("%TimeZoneName%", delegate(string formatString, object data)
			{
				return zone.IsDaylightSavingTime(now) ? zone.DaylightName : zone.StandardName;
			});
			format.RegisterCalculator("%TimeZoneOffset%", delegate(string formatString, object data)
			{
				return zone.GetUtcOffset(now).TotalHours;
			});
			return format.Format(template, null, entries, EscapeHtml);
		}

		private static string EscapeHtml(string text, bool inAttribute)
		{
			if (inAttribute)
				text = Uri.EscapeDataString(text).Replace("%2F", "/");
			return WebUtility.HtmlEncode(text);
		}

		/// <summary>POST of multipart/form-data to a folder: each file field is stored in the folder.</summary>
		private void Upload(HttpRequest request, VirtualPath folder, LimitedStream body, ref bool keepAlive)
		{
			BaseFtpSession session = Session;
			if (!folder.DirectoryExists(session))
			{
				if (folder.FileExists(session))
					throw new HttpException(405, "Uploads go to a folder");
				throw new VirtualDirectoryNotFoundException(request.Path);
			}
			if (request.ContentLength < 0)
				throw new HttpException(411, "A request body needs a Content-Length");
			if (MultipartFormReader.GetBoundary(request.GetHeader("Content-Type")) == null)
				throw new HttpException(400, "Uploads are multipart/form-data");
			if (session.HasQuota() && session.GetStorageUsed() >= session.QuotaStorage)
				throw new QuotaException("Quota reached: {0}", session.QuotaStorage);
			string expect = request.GetHeader("Expect");
			if (expect != null && expect.Equals("100-continue", StringComparison.OrdinalIgnoreCase))
			{
				byte[] proceed = Encoding.ASCII.GetBytes(request.Version + " 100 Continue\r\n\r\n");
				stream.Write(proceed, 0, proceed.Length);
				stream.Flush();
			}
			Dictionary<Stream, VirtualPath> files = new Dictionary<Stream, VirtualPath>();
			MultipartFormReader reader = new MultipartFormReader(body, request.GetHeader("Content-Type"));
			int count = reader.ReadAll(delegate(string fieldName, string fileName)
			{
				if (fileName == "." || fileName == "..")
					throw new InvalidVirtualPathException("Invalid file name: {0}", fileName);
				VirtualPath path = folder.GetChild(session, fileName);
				if (path.DirectoryExists(session))
					throw new VirtualFilePermissionException(PermissionBits.FileWrite, session.GetUserRootRelativePath(path.GetPath()));
				Stream file = path.OpenWrite(session, VirtualFileMode.OpenOrCreate);
				file.SetLength(0);
				files[file] = path;
				return file;
			}, delegate(Stream file, long length, Exception ex)
			{
				file.Close();
				files[file].CloseWriteStream(session, file, length, ex);
				session.SetStorageUsed(length);
				site.GetSiteMonitor().Increment(MonitorCounter.FilesUploaded, GetConnectionInfo().GetProtocol());
				site.GetSiteMonitor().Add(MonitorCounter.BytesUploaded, GetConnectionInfo().GetProtocol(), (int)length);
				log.Info("Uploaded {0} ({1} bytes{2})", files[file].GetPath(), length, ex == null ? "" : ", " + ex.Message);
			});
			keepAlive = keepAlive && body.Skip();
			log.Debug("{0} file(s) uploaded to {1}", count, folder.GetPath());
			if (RedirectToFolder(request, keepAlive))
				return;
			SendPage(request, 200, Encoding.UTF8.GetBytes(FormatListing(folder)), keepAlive, null);
		}

		#endregion

		#region Responses

		private static string GetStatusText(int status)
		{
			switch (status)
			{
				case 200: return "OK";
				case 301: return "Moved Permanently";
				case 400: return "Bad Request";
				case 401: return "Unauthorized";
				case 403: return "Forbidden";
				case 404: return "Not Found";
				case 405: return "Method Not Allowed";
				case 411: return "Length Required";
				case 503: return "Service Unavailable";
				default: return "Internal Server Error";
			}
		}

		/// <summary>The error template of the site (or the default one) filled in, as the response.</summary>
		private void SendError(HttpRequest request, int status, string message, bool keepAlive)
		{
			SendError(request, status, message, keepAlive, null);
		}

		private void SendError(HttpRequest request, int status, string message, bool keepAlive, Dictionary<string, string> headers)
		{
			if (headers == null)
				headers = new Dictionary<string, string>();
			if (status == 405)
				headers["Allow"] = "GET, HEAD, POST";
			ConfigDataSet.SiteRow row = GetSiteRow();
			string template = row == null || row.IsNull("HTMLErrorTemplate") || row.HTMLErrorTemplate.Trim() == ""
				? Constants.DEFAULT_HTML_ERROR_TEMPLATE : row.HTMLErrorTemplate;
			BaseFtpSession session = Session;
			string home = "/";
			if (session != null && session.IsLoggedIn())
				home = session.GetUserRootRelativePath(session.FullHomePath).TrimEnd('/') + "/";
			string page = FillErrorTemplate(template, status, GetStatusText(status), message, home);
			try
			{
				SendPage(request, status, Encoding.UTF8.GetBytes(page), keepAlive, headers);
			}
			catch (IOException ex)
			{
				log.Debug("Sending {0}: {1}", status, ex.Message);
			}
		}

		/// <summary>Fills an error template: %ErrorCode%, %ErrorName%, %ErrorMessage% and %UserHomePath%.</summary>
		internal static string FillErrorTemplate(string template, int status, string name, string message, string homePath)
		{
			FieldFormatRules format = new FieldFormatRules();
			format.RegisterCalculator("%ErrorCode%", delegate(string f, object data) { return status; });
			format.RegisterCalculator("%ErrorName%", delegate(string f, object data) { return name; });
			format.RegisterCalculator("%ErrorMessage%", delegate(string f, object data) { return message; });
			format.RegisterCalculator("%UserHomePath%", delegate(string f, object data) { return homePath; });
			return format.Format(template, null, new object[0], EscapeHtml);
		}

		private void SendPage(HttpRequest request, int status, byte[] page, bool keepAlive, Dictionary<string, string> headers)
		{
			SendHead(status, Constants.TEXT_HTML_MIME_TYPE + "; charset=utf-8", page.Length, keepAlive, headers);
			if (request == null || request.Method != "HEAD")
				stream.Write(page, 0, page.Length);
			stream.Flush();
		}

		/// <summary>Status line and header: Date, Server (without the version where HideProductVersion is set),
		/// the site's HttpHeader rows, the content's type and length and the connection's keep-alive.</summary>
		private void SendHead(int status, string contentType, long length, bool keepAlive, Dictionary<string, string> headers)
		{
			StringBuilder head = new StringBuilder();
			head.Append("HTTP/1.1 ").Append(status).Append(' ').Append(GetStatusText(status)).Append("\r\n");
			head.Append("Date: ").Append(DateTime.UtcNow.ToString("r", CultureInfo.InvariantCulture)).Append("\r\n");
			string server = GetType().Assembly.GetName().Name;
			if (!site.GetHttpSettings().HideProductVersion)
				server += "/" + site.Configuration.AssemblyVersion();
			head.Append("Server: ").Append(server).Append("\r\n");
			ConfigDataSet config = site.Server.GetConfig();
			foreach (ConfigDataSet.HttpHeaderRow row in config.HttpHeader)
			{
				if (row.RowState != System.Data.DataRowState.Deleted && !row.IsNull("SiteID") && row.SiteID == site.SiteID
					&& !row.IsNull("FieldName") && row.FieldName.Trim() != "")
					head.Append(row.FieldName.Trim()).Append(": ").Append(row.IsNull("FieldValue") ? "" : row.FieldValue).Append("\r\n");
			}
			if (headers != null)
				foreach (KeyValuePair<string, string> header in headers)
					head.Append(header.Key).Append(": ").Append(header.Value).Append("\r\n");
			head.Append("Content-Type: ").Append(contentType).Append("\r\n");
			head.Append("Content-Length: ").Append(length).Append("\r\n");
			if (keepAlive)
			{
				head.Append("Connection: keep-alive\r\n");
				int timeout = GetTimeout();
				if (timeout > 0)
					head.Append("Keep-Alive: timeout=").Append(Math.Max(1, timeout / 1000)).Append("\r\n");
			}
			else
				head.Append("Connection: close\r\n");
			head.Append("\r\n");
			log.Debug("Response: {0} {1}", status, GetStatusText(status));
			byte[] data = Encoding.UTF8.GetBytes(head.ToString());
			stream.Write(data, 0, data.Length);
		}

		#endregion

		/// <summary>A request body: at most Content-Length bytes of the connection.</summary>
		private class LimitedStream : Stream
		{
			private readonly Stream inner;
			private long left;

			internal LimitedStream(Stream inner, long length)
			{
				this.inner = inner;
				left = length;
			}

			/// <summary>Reads what is left of the body (up to 1 MB); false if more is left or the body was cut short.</summary>
			internal bool Skip()
			{
				if (left > 1048576)
					return false;
				byte[] buffer = new byte[8192];
				try
				{
					while (left > 0)
						if (Read(buffer, 0, buffer.Length) <= 0)
							return false;
				}
				catch (IOException)
				{
					return false;
				}
				return true;
			}

			public override int Read(byte[] buffer, int offset, int count)
			{
				if (left <= 0)
					return 0;
				int read = inner.Read(buffer, offset, (int)Math.Min(count, left));
				if (read <= 0)
					throw new IOException("Connection closed within the request body");
				left -= read;
				return read;
			}

			public override bool CanRead { get { return true; } }
			public override bool CanSeek { get { return false; } }
			public override bool CanWrite { get { return false; } }
			public override long Length { get { throw new NotSupportedException(); } }
			public override long Position { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
			public override void Flush() { }
			public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
			public override void SetLength(long length) { throw new NotSupportedException(); }
			public override void Write(byte[] buffer, int offset, int count) { throw new NotSupportedException(); }
		}
	}
}
