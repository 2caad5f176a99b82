using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using EnterpriseDT.Net.FtpServer.Config;
using EnterpriseDT.Net.FtpServer.Core;
using EnterpriseDT.Net.FtpServer.FileSystem;
using FieldFormatting;
using HttpProtocol;
using ServerConfig;
using Xunit;

namespace Security.Tests
{
    public class HttpTests
    {
        [Fact]
        public void RequestHeadIsParsed()
        {
            byte[] head = Encoding.ASCII.GetBytes("\r\nGET /Root/a%20b/c.txt?x=1 HTTP/1.0\r\nHost: h\r\nConnection: Keep-Alive\r\n"
                + "X-A: 1\r\nx-a: 2\r\n continued\r\nAuthorization: Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes("al:pw:x")) + "\r\n\r\nrest");
            MemoryStream stream = new MemoryStream(head);
            HttpRequest request = HttpRequest.Read(stream);
            Assert.Equal("GET", request.Method);
            Assert.Equal("/Root/a b/c.txt", request.Path);
            Assert.Equal("1, 2 continued", request.GetHeader("X-A"));
            Assert.True(request.KeepAlive);
            Assert.Equal(-1, request.ContentLength);
            string user, password;
            Assert.True(request.GetBasicCredentials(out user, out password));
            Assert.Equal("al", user);
            Assert.Equal("pw:x", password);
            Assert.Equal('r', (char)stream.ReadByte());

            Assert.False(HttpRequest.Read(new MemoryStream(Encoding.ASCII.GetBytes("GET / HTTP/1.1\r\nConnection: close\r\n\r\n"))).KeepAlive);
            Assert.Equal("/", HttpRequest.Read(new MemoryStream(Encoding.ASCII.GetBytes("GET http://h:1 HTTP/1.1\r\n\r\n"))).Path);
            Assert.Null(HttpRequest.Read(new MemoryStream(new byte[0])));
            Assert.Equal(400, Assert.Throws<HttpException>(() => HttpRequest.Read(new MemoryStream(Encoding.ASCII.GetBytes("GET /\r\n\r\n")))).Status);
            Assert.Equal(400, Assert.Throws<HttpException>(() => HttpRequest.Read(new MemoryStream(Encoding.ASCII.GetBytes("GET / HTTP/1.1\r\nNoColon\r\n\r\n")))).Status);
        }

        [Fact]
        public void ListingTemplateAlignsEntriesAndEscapesNames()
        {
            FieldFormatRules rules = new FieldFormatRules();
            rules.SetEntryBegin("%EntryBegin%");
            rules.SetEntryEnd("%EntryEnd%");
            rules.MapProperty("%FileName%", "Name");
            rules.MapProperty("%FileModified%", "LastWriteTime");
            rules.MapProperty("%FileLength%", "Length");
            DateTime time = new DateTime(2024, 5, 6, 13, 7, 0);
            List<VirtualFileInfo> entries = new List<VirtualFileInfo>
            {
                new VirtualFileInfo("a&b.txt", 12, time, time, null),
                new VirtualFileInfo("sub dir", true, 0, time, time, null),
            };
            string page = HttpSession.FillListingTemplate(rules, Constants.DEFAULT_HTML_LISTING_TEMPLATE, "/Root/<x>", entries, TimeZone.CurrentTimeZone);

            Assert.Contains("<h1>Index of /Root/&lt;x&gt;</h1>", page);
            Assert.Contains("Name        Last modified", page);
            Assert.Contains("<a href=\"a%26b.txt\">a&amp;b.txt</a>     2024-05-06 13:07         12        \r\n", page);
            Assert.Contains("<a href=\"sub%20dir/\">sub dir/</a>    2024-05-06 13:07         0         \r\n", page);
            Assert.Contains("NAME=\"upfile\"", page);
            Assert.DoesNotContain("%", page.Replace("%26", "").Replace("%20", ""));

            string error = HttpSession.FillErrorTemplate(Constants.DEFAULT_HTML_ERROR_TEMPLATE, 404, "Not Found", "/a<b", "/Root/al/");
            Assert.Contains("<title>404 Not Found</title>", error);
            Assert.Contains("if (404==401 || 404==403)", error);
            Assert.Contains("URL: /a&lt;b</p>", error);
            Assert.Contains("<a href='/Root/al/'>/Root/al/</a>", error);
        }

        private const string Password = "secret";
        private const string PasswordHash = "2bb80d537b1da3e38bd30361aa855686bde0eacd7162fef6a25fe97bf527a25b";

        private static void AddRow(DataTable table, params object[] values)
        {
            DataRow row = table.NewRow();
            for (int i = 0; i < values.Length; i += 2)
                row[(string)values[i]] = values[i + 1];
            table.Rows.Add(row);
        }

        // A server whose Default Site serves HTTP on a free port; alice (password "secret") has the home folder home/alice.
        private static Server StartServer(out int port, out string home, bool anonymous)
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string file = ConfigDatabaseTests.CreateDatabase();
            home = Path.Combine(Path.GetDirectoryName(file), "home");
            Directory.CreateDirectory(Path.Combine(home, "alice"));
            Directory.CreateDirectory(Path.Combine(home, "pub"));
            ConfigStore store = new ConfigStore(file, "machine-1", true);
            ConfigDataSet config = store.GetDataSet();
            config.ConfigEdition = EnterpriseDT.Util.License.Edition.Professional;
            config.SystemSite.SFTPEnabled = false;
            ConfigDataSet.SiteRow site = config.Site.FindBySiteID(SystemGuids.DefaultSite);
            site.FTPEnabled = false;
            site.HTTPEnabled = true;
            site.PortHTTP = port;
            site.HTTPBasicAuth = true;
            site.AnonymousHTTPEnabled = anonymous;
            Guid alice = Guid.NewGuid(), aliceNode = Guid.NewGuid(), pubNode = Guid.NewGuid();
            Guid users = SystemGuids.UsersGroup, windowsFolder = new Guid("c3435efd-3b78-44b1-b270-79667906afa9");
            DateTime now = DateTime.Now;
            AddRow(config.User, "UserID", alice, "UserName", "alice", "PasswordHash", PasswordHash, "AuthenticationTypeID", "SERVER",
                "AuthorizationTypeID", "SERVER", "Enabled", true, "CreatedTime", now, "ModifiedTime", now, "System", false,
                "FTPEnabled", true, "FTPSEnabled", true, "SFTPEnabled", false, "SCPEnabled", false, "SSHTerminalEnabled", false,
                "HTTPEnabled", true, "HTTPSEnabled", true, "SSHForwardingEnabled", false, "JSSEnabled", false, "SharingEnabled", false);
            foreach (object[] node in new object[][] { new object[] { aliceNode, "alice", alice }, new object[] { pubNode, "pub", site.AnonymousUserID } })
                AddRow(config.Node, "NodeID", node[0], "ParentNodeID", new Guid("da797fcc-7eee-4a4e-b782-e5e715ac0ac5"), "NodeTypeID", windowsFolder,
                    "Name", node[1], "Configuration", Path.Combine(home, (string)node[1]), "System", false, "Hidden", false,
                    "CreatedTime", now, "ModifiedTime", now, "Permissions", "fff,0,0", "OwnerID", node[2], "GroupID", users);
            AddRow(config.SiteUser, "SiteID", site.SiteID, "UserID", alice, "NodeID", aliceNode, "Enabled", true);
            AddRow(config.SiteUser, "SiteID", site.SiteID, "UserID", site.AnonymousUserID, "NodeID", pubNode, "Enabled", true);
            AddRow(config.Membership, "UserID", alice, "GroupID", users);
            store.SaveConfig(false);

            Server server = new Server(file, "machine-1");
            server.Start();
            return server;
        }

        // Sends one request (Connection: close) and returns the status code, the header lines and the body.
        private static int Send(int port, string head, byte[] body, out string headers, out byte[] content)
        {
            using (TcpClient client = new TcpClient())
            {
                client.Connect(IPAddress.Loopback, port);
                client.ReceiveTimeout = 10000;
                NetworkStream stream = client.GetStream();
                byte[] data = Encoding.UTF8.GetBytes(head + "Connection: close\r\n" + (body == null ? "" : "Content-Length: " + body.Length + "\r\n") + "\r\n");
                stream.Write(data, 0, data.Length);
                if (body != null)
                    stream.Write(body, 0, body.Length);
                MemoryStream response = new MemoryStream();
                stream.CopyTo(response);
                byte[] all = response.ToArray();
                string text = Encoding.ASCII.GetString(all);
                int end = text.IndexOf("\r\n\r\n");
                headers = text.Substring(0, end);
                content = new byte[all.Length - end - 4];
                Array.Copy(all, end + 4, content, 0, content.Length);
                return int.Parse(headers.Substring(9, 3));
            }
        }

        private static string Auth(string user, string password)
        {
            return "Authorization: Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(user + ":" + password)) + "\r\n";
        }

        [Fact]
        public void ListsDownloadsAndUploadsThroughTheForm()
        {
            int port;
            string home;
            Server server = StartServer(out port, out home, false);
            try
            {
                byte[] png = new byte[70000];
                new Random(1).NextBytes(png);
                File.WriteAllBytes(Path.Combine(home, "alice", "p.png"), png);
                Directory.CreateDirectory(Path.Combine(home, "alice", "sub"));
                string headers;
                byte[] body;

                Assert.Equal(200, Send(port, "GET /Root/alice/ HTTP/1.1\r\n" + Auth("alice", Password), null, out headers, out body));
                string listing = Encoding.UTF8.GetString(body);
                Assert.Contains("Index of /Root/alice", listing);
                Assert.Contains("<a href=\"p.png\">p.png</a>", listing);
                Assert.Contains("<a href=\"sub/\">sub/</a>", listing);
                VirtualFileInfo owned = new VirtualFileInfo("o.txt", 1, DateTime.Now, DateTime.Now, null) { OwnerID = SystemGuids.ExtensionUser, GroupID = SystemGuids.UsersGroup };
                Assert.Equal("extension Users", HttpSession.FillListingTemplate(server.GetSite(SystemGuids.DefaultSite).GetServerManager().CreateFileListFormat(),
                    "%EntryBegin%%FileOwner% %FileGroup%%EntryEnd%", "/", new List<VirtualFileInfo> { owned }, TimeZone.CurrentTimeZone));
                Assert.Equal(301, Send(port, "GET /Root/alice/sub HTTP/1.1\r\n" + Auth("alice", Password), null, out headers, out body));
                Assert.Contains("Location: /Root/alice/sub/", headers);

                Assert.Equal(200, Send(port, "GET /Root/alice/p.png HTTP/1.1\r\n" + Auth("alice", Password), null, out headers, out body));
                Assert.Contains("Content-Type: image/png", headers);
                Assert.Contains("Last-Modified: ", headers);
                Assert.Equal(png, body);
                Assert.Equal(200, Send(port, "HEAD /Root/alice/p.png HTTP/1.1\r\n" + Auth("alice", Password), null, out headers, out body));
                Assert.Contains("Content-Length: 70000", headers);
                Assert.Empty(body);

                // a file part holding starts of the delimiter, next to a plain field
                byte[] file = Encoding.ASCII.GetBytes("line\r\n--XY\r\n--X\r\nend\r\n-");
                MemoryStream form = new MemoryStream();
                byte[] start = Encoding.ASCII.GetBytes("--XYZ\r\nContent-Disposition: form-data; name=\"note\"\r\n\r\nhi\r\n"
                    + "--XYZ\r\nContent-Disposition: form-data; name=\"upfile\"; filename=\"C:\\dir\\up.txt\"\r\nContent-Type: text/plain\r\n\r\n");
                form.Write(start, 0, start.Length);
                form.Write(file, 0, file.Length);
                byte[] finish = Encoding.ASCII.GetBytes("\r\n--XYZ--\r\n");
                form.Write(finish, 0, finish.Length);
                Assert.Equal(200, Send(port, "POST /Root/alice/sub/ HTTP/1.1\r\n" + Auth("alice", Password)
                    + "Content-Type: multipart/form-data; boundary=XYZ\r\n", form.ToArray(), out headers, out body));
                Assert.Equal(file, File.ReadAllBytes(Path.Combine(home, "alice", "sub", "up.txt")));
                Assert.Contains("<a href=\"up.txt\">up.txt</a>", Encoding.UTF8.GetString(body));

                // alice's folder is hers alone: no upload to another's folder
                Assert.Equal(403, Send(port, "POST /Root/pub/ HTTP/1.1\r\n" + Auth("alice", Password)
                    + "Content-Type: multipart/form-data; boundary=XYZ\r\n", form.ToArray(), out headers, out body));
                Assert.False(File.Exists(Path.Combine(home, "pub", "up.txt")));
                Assert.Equal(new[] { 1, file.Length, 1, 70000 }, FtpSessionTests.Transfers(server.GetSite(SystemGuids.DefaultSite), MonitorProtocol.HTTP));
            }
            finally
            {
                server.Stop();
            }
        }

        [Fact]
        public void LoginOutcomes()
        {
            int port;
            string home;
            Server server = StartServer(out port, out home, false);
            try
            {
                string headers;
                byte[] body;
                Assert.Equal(401, Send(port, "GET /Root/alice/ HTTP/1.1\r\n", null, out headers, out body));
                Assert.Contains("WWW-Authenticate: Basic realm=\"Default Site\"", headers);
                Assert.Equal(401, Send(port, "GET /Root/alice/ HTTP/1.1\r\n" + Auth("alice", "wrong"), null, out headers, out body));
                Assert.Equal(401, Send(port, "GET /Root/alice/ HTTP/1.1\r\n" + Auth("nobody", Password), null, out headers, out body));
                Assert.Equal(200, Send(port, "GET /Root/alice/ HTTP/1.1\r\n" + Auth("alice", Password), null, out headers, out body));
                Assert.Equal(404, Send(port, "GET /Root/alice/none.txt HTTP/1.1\r\n" + Auth("alice", Password), null, out headers, out body));
                Assert.Contains("<h1>404 Not Found</h1>", Encoding.UTF8.GetString(body));
                Assert.Contains("<a href='/Root/alice/'>", Encoding.UTF8.GetString(body));
            }
            finally
            {
                server.Stop();
            }

            server = StartServer(out port, out home, true);
            try
            {
                string headers;
                byte[] body;
                File.WriteAllText(Path.Combine(home, "pub", "a.txt"), "public");
                Assert.Equal(200, Send(port, "GET /Root/pub/a.txt HTTP/1.1\r\n", null, out headers, out body));
                Assert.Equal("public", Encoding.ASCII.GetString(body));
                Assert.Equal(403, Send(port, "GET /Root/alice/ HTTP/1.1\r\n", null, out headers, out body));
            }
            finally
            {
                server.Stop();
            }
        }
    }
}
