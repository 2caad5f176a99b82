/*
 * A real server is run from a fresh configuration database and driven over loopback sockets by the
 * small FTP client defined here. Each test instance picks two free ports and makes a temp home
 * folder. It enables FTP and both explicit and implicit FTPS with an embedded certificate, limits
 * login attempts to two, and then starts the server. Tests change settings after start through the
 * live config (the Row property) or the Site object, and check replies, files in the home folder
 * and monitor counters. The static helpers CreateDatabase, Execute, FreePort and Transfers and the
 * Client class are also used by the other test classes.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Data.SqlServerCe;
using EnterpriseDT.Net.FtpServer.Config;
using EnterpriseDT.Net.FtpServer.Core;
using Xunit;

namespace Security.Tests
{
    // An FTP client on a real socket against the Default Site of a server made from create_100.sql,
    // with the user alice/secret whose home is a Windows Folder node on a temporary folder.
    public class FtpSessionTests : IDisposable
    {
        /// <summary>
        /// Fixed IDs let the rows that CreateDatabase inserts be found again; the permissions test
        /// looks up AliceHome in the live config.
        /// </summary>
        private static readonly Guid Alice = new Guid("11111111-2222-3333-4444-555555555555");
        private static readonly Guid AliceHome = new Guid("11111111-2222-3333-4444-666666666666");
        private readonly Server server;
        private readonly Site site;
        private readonly int port;
        /// <summary>
        /// A second port for implicit TLS, where the handshake starts as soon as the client
        /// connects, with no AUTH command.
        /// </summary>
        private readonly int implicitPort;
        // a self-signed certificate for localhost with its key, PKCS#12 with the password "pw"
        private const string Certificate = "MIIGAQIBAzCCBccGCSqGSIb3DQEHAaCCBbgEggW0MIIFsDCCAq8GCSqGSIb3DQEHBqCCAqAwggKcAgEAMIIClQYJKoZIhvcNAQcBMBwGCiqGSIb3DQEMAQMwDgQItud+f/foXmUCAggAgIICaMJ5d0cehgVnOAi5Gm9yMFbCFV7+alpx3Bdu6c2dmaCjD+He+j46DE6kZocQXxDZwNRxzglE2JJ2k0E/Eyd2yVoRy/ladV8tT/l47Q+ONiyVOQuri6Ev4SGe8LUrxFij6M645m7oyJ/4MbLB7T/J91pIM5119LvI6MfW027nivtE2SibxlnZNYAAglHrUFvBA3Djz6MCH6REfOCS4OVS7np/benjuBKNpSVQmxFxf1F2X/OlLtnq+bIqZ5hndnFfZbAKV8F88Qw8ACJpoIkVuEeMoVDltRHEEa6wgD7r4hhZ6YGVMjzV95ovejRPSFfpn9aYSj+iv7it8+x/vnLkb/cjn+hI7r3dbu+sF4jZ8o+ofIT+6OjpEUmYRrN6AMRjmZnwOj57yAzh31IUT+MRPH6e4dinyO64G5e+Pv1QSDqVtDveI8xtdZogl0H3tCi8vnW8WpD9GZwjT0BEgm0l4g5V0C4Z1pyuh7BmC1AKnI+bdSilI3GZ3aQmyYZh9QOfAdJNR1XuuBmwRtxX3fh+DYRcKjF1iho3fe2eW+5kbRFmhpr8m5glTkvShEF+++czfLPEeqg0sHToyqENy/qls6nIrXoNK1R/IAG5BlEevWqV5IlTdCbq9YATdcrI6JsNhQqVeZRRSYA8BDLdB5rSh3U/pn1no5KhY2qKUhTJ0rTjHC/pS0zNLqysv3V+MZ0pgSWnd3ouE1swly0K50sX5ki6qzJ1C7A6fwSzZMeSh1hHKh4BvGduwp7GBDrD/SLd2y+YWlTeMEG4a83GMI1buBdxytxij+ttu9ubmuM2r9J/ovC51gpNOAMwggL5BgkqhkiG9w0BBwGgggLqBIIC5jCCAuIwggLeBgsqhkiG9w0BDAoBAqCCAqYwggKiMBwGCiqGSIb3DQEMAQMwDgQIc3/8jDMTKcgCAggABIICgMAqbHlGBpYJhHa5r5D4HUlESb3W71f9fjxNtAyYBJNRrkqwC1XH++WwJWCfhUeti5W9mtUrwQsIORiy+PEImZw2GndcXiYk8PRg2q9MFO+8ondOjxXE17KnNncppP7sNjUxwzTju5siRvdbA0WMg5+qmA4pyPCz2TQeIK/dheO7EIfxy9ri/mKr6yHkyon/JTArXipoyArNwGKfABgZyjSPF3wb2HM7dJFUJ4esni3o/ixMlzXGToGh+T4UJ5gtv1EidhJn2tczzh5XfnB6nPnWhUavP4UU5XG5ldoGFitmAlEOsNBT+RNnMPBlhZis6bzFmMwf5i06E4rVl4oAsbuffXWAqqleL94bC6YaJ+6bZh2++eb9CoEKvH+5ffHm0ZegoRAtSh62AA/nsFtmYj8q36myLpBno2VmluaGOGl3QjxvtY/hR9x4ZEK93x90mozRTtjAj29EUi67IJtVQVFvI9rdmM6Wzoc9YxhEKXPIHtN4TU7n3tGiWx46BUwg/m/latUusUgKFZJRmFJbCU7VeIh1NgWQcKDxfvVSNolNyRUlTRl/OGQQm+3GSPvGTfbC6JcDhaRmSt8ADtyryo5iWcscxuANrKzlUCPMNIwEaml0r82YN8TId16bSEvupMx1Bqs/EbL/IJg1qXWlXGjyN5Vt/XM3DzjalWPkZalh63817kgEspIj85SCC+QVkWbqiuA8GiTwvZCWhq3xHUt/FoylbSJP2j2uAoGayErSNDDiLo/6QZTd3eJzmrcY83Ydu3mqKmX27g7gkbpGQA3++NHPMWnBJ+JfhFYGU0uA8asqaSImgLWx3sh5iQDJIe+gSKqSbyA3G268qMH6sTExJTAjBgkqhkiG9w0BCRUxFgQUwZzzzcBe2zL99titMpABo8FjIoUwMTAhMAkGBSsOAwIaBQAEFF5pJPFHDcjHsp71n4EAo7tG9k49BAizAOPOiCcilAICCAA=";
        /// <summary>
        /// The disk folder behind alice's home node; tests read and check uploaded files here
        /// directly.
        /// </summary>
        internal readonly string home;

        public FtpSessionTests()
        {
            // Both ports come from FreePort before the database is written. Its probe listener is
            // already stopped, so the server can bind them.
            port = FreePort();
            implicitPort = FreePort();
            home = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string file = CreateDatabase(home, SystemGuids.DefaultSite);
            // With MaxLoginAttempts at 2, the auto-ban test sees the connection closed after its
            // second wrong password.
            Execute(file, "UPDATE [Site] SET [PortFTP] = @p0, [SFTPEnabled] = 0, [MaxLoginAttempts] = 2", port);
            // The certificate is stored as raw PKCS#12 bytes with its password, only on the
            // Default Site, and implicit TLS gets its own port.
            Execute(file, "UPDATE [Site] SET [FTPSEnabled] = 1, [FTPSImplicitEnabled] = 1, [PortFTPSImplicit] = @p0, [SSLCertificate] = @p1, [SSLCertificatePassword] = 'pw' WHERE [SiteID] = @p2",
                implicitPort, Convert.FromBase64String(Certificate), SystemGuids.DefaultSite);
            server = new Server(file, "machine-1");
            server.Start();
            // The Site object is taken after Start, and tests use it for test mode, bans and
            // monitor data.
            site = server.GetSite(SystemGuids.DefaultSite);
        }

        public void Dispose()
        {
            server.Stop();
        }

        // A database from create_100.sql where alice/secret has the folder home (made here) as her home on each given site.
        internal static string CreateDatabase(string home, params Guid[] sites)
        {
            // The folder is created before any node points at it; creating a folder that already
            // exists does nothing.
            Directory.CreateDirectory(home);
            string file = ConfigDatabaseTests.CreateDatabase();
            // The password is stored as a hash from PasswordHasher, the same call BobAuthenticator
            // uses, and logins are checked against it.
            Execute(file, "INSERT INTO [User] ([UserID], [UserName], [PasswordHash], [AuthenticationTypeID], [AuthorizationTypeID], [Enabled], [System], [FTPEnabled], [FTPSEnabled]) VALUES (@p0, 'alice', @p1, 'SERVER', 'SERVER', 1, 0, 1, 1)",
                Alice, PasswordHasher.HashToString(null, "secret"));
            // The node's Configuration column holds the disk folder. Its parent is a fixed node
            // ID, also used for the extension user's home in AuthenticatorTests.
            Execute(file, "INSERT INTO [Node] ([NodeID], [ParentNodeID], [NodeTypeID], [Name], [Configuration], [System], [Hidden], [Permissions], [OwnerID], [GroupID]) VALUES (@p0, @p1, @p2, 'alice', @p3, 0, 0, 'fff,0,0', @p4, @p5)",
                AliceHome, new Guid("da797fcc-7eee-4a4e-b782-e5e715ac0ac5"), SystemGuids.WindowsFolder, home, Alice, SystemGuids.UsersGroup);
            // One SiteUser row per given site, all pointing at the same home node; with no site
            // given, alice has none.
            foreach (Guid site in sites)
                Execute(file, "INSERT INTO [SiteUser] ([SiteID], [UserID], [NodeID], [Enabled]) VALUES (@p0, @p1, @p2, 1)", site, Alice, AliceHome);
            return file;
        }

        // The site monitor's files and bytes uploaded, then downloaded, under the protocol in all its windows (the current one closed first).
        internal static int[] Transfers(Site site, MonitorProtocol protocol)
        {
            site.GetSiteMonitor().RollWindow(DateTime.Now);
            // The order of the specs fixes the order of the result: files up, bytes up, files
            // down, bytes down.
            MonitorSpec[] specs = new[] { MonitorCounter.FilesUploaded, MonitorCounter.BytesUploaded, MonitorCounter.FilesDownloaded, MonitorCounter.BytesDownloaded }
                .Select(counter => new MonitorSpec(protocol, counter)).ToArray();
            MonitorData data = site.GetSiteMonitor().GetMonitorData(DateTime.Now.AddHours(-1), specs);
            // Windows from the last hour are fetched. Each value of AllValues is a row in spec
            // order, and column i is summed over all rows; three uploads of 11, 200000 and 11
            // bytes give 3 and 200022.
            return Enumerable.Range(0, specs.Length).Select(i => data.AllValues.Values.Sum(row => row[i])).ToArray();
        }

        /// <summary>
        /// Binding to port 0 makes the system choose an unused port. The listener is stopped at
        /// once and only its number is returned.
        /// </summary>
        internal static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int free = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return free;
        }

        internal static void Execute(string file, string sql, params object[] values)
        {
            using (IDbConnection connection = new SqlCeConnection("Data Source=" + file))
            {
                connection.Open();
                using (IDbCommand command = connection.CreateCommand())
                {
                    command.CommandText = sql;
                    // Parameters are named @p0, @p1 and so on in argument order, so the SQL text
                    // refers to the values by position.
                    for (int i = 0; i < values.Length; i++)
                    {
                        IDbDataParameter parameter = command.CreateParameter();
                        parameter.ParameterName = "@p" + i;
                        // Guids are passed as strings in the default lowercase hyphenated form.
                        // Other values, such as the certificate byte array, pass unchanged.
                        parameter.Value = values[i] is Guid ? values[i].ToString() : values[i];
                        command.Parameters.Add(parameter);
                    }
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Looked up on each access from the server's live config. Assignments through it edit the
        /// running server's site settings in memory, with no save to the database.
        /// </summary>
        private ConfigDataSet.SiteRow Row
        {
            get { return server.GetConfig().Site.FindBySiteID(SystemGuids.DefaultSite); }
        }

        // A control connection: Send returns the last line of the reply.
        internal class Client : IDisposable
        {
            private readonly TcpClient tcp = new TcpClient();
            /// <summary>
            /// Replaced by an SslStream once TLS starts, with reader rebuilt on top of it.
            /// </summary>
            private Stream stream;
            private StreamReader reader;
            internal readonly string Greeting;
            /// <summary>
            /// When set, each data connection gets its own TLS handshake too; tests set it after
            /// PROT P.
            /// </summary>
            internal bool ProtectData;

            internal Client(int port, string from = "127.0.0.1", bool implicitTls = false)
            {
                tcp.Client.Bind(new IPEndPoint(IPAddress.Parse(from), 0));
                tcp.Connect(IPAddress.Loopback, port);
                // Reads time out after ten seconds, so a server that never answers fails the test
                // instead of blocking it.
                tcp.ReceiveTimeout = 10000;
                stream = tcp.GetStream();
                // For implicit TLS the handshake comes before the greeting is read, so the 220
                // arrives encrypted.
                if (implicitTls)
                    StartTls();
                reader = new StreamReader(stream, Encoding.UTF8);
                Greeting = Read();
            }

            private static Stream Tls(Stream inner)
            {
                // The callback returns true for every certificate, so the self-signed one is
                // accepted. localhost is the name the client presents in the handshake.
                SslStream ssl = new SslStream(inner, false, delegate { return true; });
                ssl.AuthenticateAsClient("localhost");
                return ssl;
            }

            internal void StartTls()
            {
                // A new reader is needed because the old one reads the plain stream underneath the
                // TLS layer.
                stream = Tls(stream);
                reader = new StreamReader(stream, Encoding.UTF8);
            }

            /// <summary>
            /// Skips the continuation lines of a multi-line reply and returns the first line that
            /// begins with three digits and a space, the final one. So "211-Features" is skipped
            /// and "211 End" returned. Gives null when the server has closed the connection.
            /// </summary>
            internal string Read()
            {
                string line;
                do
                {
                    line = reader.ReadLine();
                    if (line == null)
                        return null;
                }
                while (!Regex.IsMatch(line, "^[0-9]{3} "));
                return line;
            }

            internal string Send(string command)
            {
                // Commands end in CRLF, and the reply is read at once on the same thread.
                byte[] data = Encoding.UTF8.GetBytes(command + "\r\n");
                stream.Write(data, 0, data.Length);
                return Read();
            }

            internal Client Login()
            {
                Send("USER alice");
                Assert.StartsWith("230 ", Send("PASS secret"));
                // Returns the client itself so a test can write new Client(port).Login().
                return this;
            }

            // PASV, the command, then what came over the data connection (or was sent on it) and the final reply.
            internal string Transfer(string command, byte[] upload, out byte[] download)
            {
                Match pasv = Regex.Match(Send("PASV"), @"\((\d+),(\d+),(\d+),(\d+),(\d+),(\d+)\)");
                Assert.True(pasv.Success);
                // The data connection is opened before the command is sent, so the server's
                // passive listener has a client when the transfer starts.
                using (TcpClient data = new TcpClient("127.0.0.1", int.Parse(pasv.Groups[5].Value) * 256 + int.Parse(pasv.Groups[6].Value)))
                {
                    string start = Send(command);
                    download = null;
                    // Any first reply other than 150 means no transfer began, such as 550 for a
                    // missing file. That reply is returned and download stays null.
                    if (!start.StartsWith("150 "))
                        return start;
                    MemoryStream received = new MemoryStream();
                    Stream channel = ProtectData ? Tls(data.GetStream()) : data.GetStream();
                    // An upload writes every byte and then closes, which is how the server learns
                    // the file has ended. A download reads until the server closes its side.
                    if (upload != null)
                        channel.Write(upload, 0, upload.Length);
                    else
                        channel.CopyTo(received);
                    // The data channel is closed before the final reply is read.
                    channel.Close();
                    download = received.ToArray();
                }
                return Read();
            }

            internal string List(string command)
            {
                byte[] listing;
                // List asserts 226 and decodes the listing as UTF-8, so a failed listing fails the
                // test here.
                Assert.StartsWith("226 ", Transfer(command, null, out listing));
                return Encoding.UTF8.GetString(listing);
            }

            public void Dispose()
            {
                tcp.Close();
            }
        }

        [Fact]
        public void LoginRulesAndFailedPasswordsCountTowardsAutoBan()
        {
            // Auto-ban is set to trigger on a single failure within the period, on the live site
            // row.
            Row.AutoBanTriggerCount = 1;
            Row.AutoBanTriggerPeriod = 60000;
            Row.AutoBanDuration = 60000;
            site.IsTestMode = true;
            using (Client client = new Client(port))
            {
                Assert.StartsWith("220", client.Greeting);
                // Before login, PWD gets 530, PASS without USER gets 503, and anonymous is refused
                // outright.
                Assert.StartsWith("530 ", client.Send("PWD"));
                Assert.StartsWith("503 ", client.Send("PASS secret"));
                Assert.Equal("530 Anonymous logins not allowed.", client.Send("USER anonymous"));
                Assert.Equal("331 Password required for alice", client.Send("USER alice"));
                Assert.Equal("530 Login incorrect", client.Send("PASS wrong"));
                client.Send("USER alice");
                Assert.Equal("530 Login incorrect", client.Send("PASS wrong"));
                // The second wrong password reaches the limit of two attempts, and the server
                // closes the connection, so Read returns null.
                Assert.Null(client.Read());
            }
            // Exactly one ban is recorded even though two passwords failed.
            Assert.Single(site.AutoBanner.GetBans());
        }

        [Fact]
        public void PerUserLimitCountsTheUsersOtherSessions()
        {
            // One connection per user: alice's second session is refused at PASS with 421 while
            // the first stays logged in.
            Row.MaxConnectionsPerUser = 1;
            using (Client first = new Client(port).Login())
            using (Client second = new Client(port))
            {
                second.Send("USER alice");
                Assert.StartsWith("421 ", second.Send("PASS secret"));
            }
        }

        [Fact]
        public void NonLocalClientGetsRestrictedModeWithoutLicence()
        {
            using (Client client = new Client(port, "127.0.0.2"))
                Assert.Equal("421 Server in Restricted Mode - local connections only", client.Greeting);
        }

        [Fact]
        public void UploadDownloadAndListThroughPassiveDataConnections()
        {
            byte[] first = Encoding.ASCII.GetBytes("first file\n");
            byte[] second = new byte[200000];
            new Random(1).NextBytes(second);
            byte[] received;
            using (Client client = new Client(port).Login())
            {
                Assert.Equal("200 Type set to I", client.Send("TYPE I"));
                // 11 bytes is the length of "first file\n".
                Assert.Equal("226 Transfer complete (11 bytes)", client.Transfer("STOR a.txt", first, out received));
                Assert.StartsWith("226 ", client.Transfer("STOR b.bin", second, out received));
                // APPE adds the same 11 bytes, so a.txt grows to 22 bytes, as SIZE confirms below.
                Assert.StartsWith("226 ", client.Transfer("APPE a.txt", first, out received));
                Assert.Equal(second, File.ReadAllBytes(Path.Combine(home, "b.bin")));

                Assert.StartsWith("226 ", client.Transfer("RETR b.bin", null, out received));
                Assert.Equal(second, received);
                // REST 11 makes the next RETR start at offset 11, so only the appended copy comes
                // back and equals first.
                Assert.StartsWith("350 ", client.Send("REST 11"));
                client.Transfer("RETR a.txt", null, out received);
                Assert.Equal(first, received);
                Assert.Equal("213 22", client.Send("SIZE a.txt"));

                Assert.Equal("a.txt\r\nb.bin\r\n", client.List("NLST"));
                // In .NET, $ matches before a final \n, so the pattern ends in \r to cover the
                // CRLF line end. The owner and group shown match the home node's OwnerID and
                // GroupID.
                Assert.Matches(@"^-rwx------ 1 alice +Users +200000 .* b\.bin\r$", client.List("LIST -a *.bin"));
                Assert.StartsWith("550 ", client.Transfer("RETR missing", null, out received));
            }
            // Uploads were 11 + 200000 + 11 = 200022 bytes in 3 files, and downloads 200000 + 11 =
            // 200011 bytes in 2 files. The failed RETR of a missing file counts in neither.
            Assert.Equal(new[] { 3, 200022, 2, 200011 }, Transfers(site, MonitorProtocol.FTP));
        }

        [Fact]
        public void ModeZCompressesBothWays()
        {
            byte[] text = Encoding.ASCII.GetBytes(new string('z', 5000));
            byte[] received;
            using (Client client = new Client(port).Login())
            {
                Assert.Equal("200 MODE Z enabled.", client.Send("MODE Z"));
                MemoryStream packed = new MemoryStream();
                // These are the two zlib header bytes. DeflateStream writes raw deflate only, so
                // the header is added by hand here and skipped in the download below.
                packed.Write(new byte[] { 0x78, 0x9C }, 0, 2);
                // leaveOpen is true so packed can still be read after disposing deflate, which
                // flushes the last compressed block.
                using (var deflate = new System.IO.Compression.DeflateStream(packed, System.IO.Compression.CompressionMode.Compress, true))
                    deflate.Write(text, 0, text.Length);
                Assert.StartsWith("226 ", client.Transfer("STOR z.txt", packed.ToArray(), out received));
                Assert.Equal(text, File.ReadAllBytes(Path.Combine(home, "z.txt")));

                client.Transfer("RETR z.txt", null, out received);
                // 5000 identical bytes come back in under 200 bytes, which shows the server
                // compressed the download.
                Assert.True(received.Length < 200);
                MemoryStream unpacked = new MemoryStream();
                // The stream starts at offset 2 to skip the header before inflating.
                using (var inflate = new System.IO.Compression.DeflateStream(new MemoryStream(received, 2, received.Length - 2), System.IO.Compression.CompressionMode.Decompress))
                    inflate.CopyTo(unpacked);
                Assert.Equal(text, unpacked.ToArray());
            }
        }

        [Fact]
        public void FolderAndFileCommands()
        {
            File.WriteAllText(Path.Combine(home, "f.txt"), "123456789");
            using (Client client = new Client(port).Login())
            {
                // Paths are virtual: the home node appears as /Root/alice, not as the temp folder.
                Assert.Equal("257 \"/Root/alice\" is current directory.", client.Send("PWD"));
                Assert.Equal("257 Created directory \"/Root/alice/sub\".", client.Send("MKD sub"));
                // A second MKD of an existing folder is refused.
                Assert.StartsWith("550 ", client.Send("MKD sub"));
                Assert.Equal("250 Directory changed to \"/Root/alice/sub\".", client.Send("CWD sub"));
                Assert.StartsWith("250 ", client.Send("CDUP"));
                Assert.Equal("350 File or directory exists, ready for destination name.", client.Send("RNFR f.txt"));
                Assert.Equal("250 Rename successful.", client.Send("RNTO sub/g.txt"));
                Assert.True(File.Exists(Path.Combine(home, "sub", "g.txt")));
                // RNTO without a pending RNFR gets 503, because the earlier rename has already
                // used its RNFR.
                Assert.StartsWith("503 ", client.Send("RNTO again.txt"));
                // CBF43926 is the CRC-32 of "123456789", the content written to f.txt above.
                Assert.Equal("250 CBF43926", client.Send("XCRC sub/g.txt"));
                // MFMT sets the modification time and MDTM reads the same value back.
                Assert.Equal("213 Modify=20200102030405; sub/g.txt", client.Send("MFMT 20200102030405 sub/g.txt"));
                Assert.Equal("213 20200102030405", client.Send("MDTM sub/g.txt"));
                // RMD on a folder that still holds g.txt fails, and succeeds once DELE has emptied
                // it.
                Assert.StartsWith("550 ", client.Send("RMD sub"));
                Assert.Equal("250 DELE command successful.", client.Send("DELE sub/g.txt"));
                Assert.Equal("250 RMD command successful.", client.Send("RMD sub"));
                Assert.False(Directory.Exists(Path.Combine(home, "sub")));
                Assert.Equal("221 Goodbye.", client.Send("QUIT"));
            }
        }

        [Fact]
        public void HomeDirIsRootPermissionsAndFilenameFilterRefusePaths()
        {
            // With HomeDirIsRoot the home appears as /, and *.exe names are filtered. The edition
            // is changed on the live config, not in the database.
            Row.HomeDirIsRoot = true;
            Row.FilenameFilter = "*.exe";
            server.GetConfig().ConfigEdition = EnterpriseDT.Util.License.Edition.Professional;
            using (Client client = new Client(port).Login())
            {
                Assert.Equal("257 \"/\" is current directory.", client.Send("PWD"));
                // Neither CWD .. at the root nor a path that climbs out with /../ leaves /, as the
                // following PWD shows.
                Assert.StartsWith("550 ", client.Send("CWD .."));
                Assert.StartsWith("550 ", client.Send("CWD /../admin"));
                Assert.Equal("257 \"/\" is current directory.", client.Send("PWD"));
                byte[] received;
                // Permissions are changed on the live home node between commands. With the first
                // value the name filter refuses x.exe with 553; with the second, the upload and
                // MKD are refused with 550.
                server.GetConfig().Node.FindByNodeID(AliceHome).Permissions = "7ff,0,0";
                Assert.Equal("553 Filename not allowed", client.Transfer("STOR x.exe", new byte[1], out received));
                server.GetConfig().Node.FindByNodeID(AliceHome).Permissions = "1,0,0";
                Assert.StartsWith("550 ", client.Transfer("STOR y.txt", new byte[1], out received));
                Assert.StartsWith("550 ", client.Send("MKD d"));
            }
            // None of the refused commands created anything on disk.
            Assert.Empty(Directory.GetFileSystemEntries(home));
        }
    
        [Fact]
        public void ExplicitTlsFollowsTheAuthPbszProtSequence()
        {
            byte[] received;
            using (Client client = new Client(port))
            {
                // PBSZ before AUTH gets 503, and an unknown AUTH type gets 504 without leaving
                // plain mode.
                Assert.Equal("503 AUTH required before PBSZ.", client.Send("PBSZ 0"));
                Assert.Equal("504 Unknown AUTH type.", client.Send("AUTH XYZ"));
                Assert.Equal("234 AUTH TLS successful.", client.Send("AUTH TLS"));
                // After 234 the client switches the control connection to TLS before sending
                // anything else.
                client.StartTls();
                Assert.Equal("503 PBSZ required before PROT.", client.Send("PROT P"));
                Assert.StartsWith("200 ", client.Send("PBSZ 0"));
                // PROT S is refused with 536 and PROT P accepted, after which data connections
                // must use TLS as well.
                Assert.StartsWith("536 ", client.Send("PROT S"));
                Assert.StartsWith("200 ", client.Send("PROT P"));
                client.ProtectData = true;
                // The login itself goes over the encrypted control connection.
                client.Login();
                Assert.StartsWith("226 ", client.Transfer("STOR s.txt", Encoding.ASCII.GetBytes("secret data"), out received));
                client.Transfer("RETR s.txt", null, out received);
                Assert.Equal("secret data", Encoding.ASCII.GetString(received));
            }
        }

        [Fact]
        public void ImplicitTlsLogin()
        {
            // The third argument starts TLS before the greeting, on the implicit port.
            using (Client client = new Client(implicitPort, "127.0.0.1", true))
            {
                Assert.StartsWith("220", client.Greeting);
                client.Login();
                Assert.Equal("257 \"/Root/alice\" is current directory.", client.Send("PWD"));
            }
        }
    }
}
