/*
 * A custom authenticator class from this test assembly is registered in a fresh config database, a
 * server is started on a free port, and a user known only to that plug-in logs in over FTP. The
 * constructor sets BobAuthenticator.Home before the server starts, because LoadUserInfo reads that
 * static field for the home path it returns. The test checks that a wrong password is refused
 * without creating that folder. It then checks that a correct password opens a session where an
 * upload lands on disk under Home.
 */
using System;
using System.IO;
using System.Text;
using EnterpriseDT.Net.FtpServer.Core;
using Xunit;

namespace Security.Tests
{
    // A plug-in of one's own: knows bob/bobpw, whose home folder is named by the plug-in.
    public class BobAuthenticator : Authenticator
    {
        /// <summary>
        /// Static, so the test can set it without holding the plug-in instance. The constructor
        /// points it at a "bob" folder under a random temp name that does not exist yet.
        /// </summary>
        internal static string Home;

        /// <summary>
        /// Any user name other than bob gets null, so this plug-in knows no one else. For bob it
        /// returns a hash of bobpw from the same PasswordHasher call that FtpSessionTests uses for
        /// alice, and the path in Home.
        /// </summary>
        public override LoadedUserInfo LoadUserInfo(IUserInfo suppliedUserInfo)
        {
            if (suppliedUserInfo.UserName != "bob")
                return null;
            LoadedUserInfo info = new LoadedUserInfo();
            info.PasswordHash = PasswordHasher.HashToString(null, "bobpw");
            info.HomeDirectory = Home;
            return info;
        }
    }

    // The authenticator loaded from this assembly by its PlugIn row (Enterprise config edition), enabled on the
    // Default Site with the system user "extension" (its home node on the site) as its template, against FTP on a real socket.
    public class AuthenticatorTests : IDisposable
    {
        private static readonly Guid PlugIn = new Guid("22222222-3333-4444-5555-666666666666");
        private static readonly Guid ExtensionHome = new Guid("22222222-3333-4444-5555-777777777777");
        private readonly Server server;
        private readonly int port = FtpSessionTests.FreePort();

        public AuthenticatorTests()
        {
            // GetRandomFileName only produces a name and creates nothing, so the folder is absent
            // until something makes it. The first assert of the test relies on this.
            BobAuthenticator.Home = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "bob");
            string file = ConfigDatabaseTests.CreateDatabase();
            FtpSessionTests.Execute(file, "UPDATE [Version] SET [Edition] = 3");
            // FTP is moved to the port picked for this instance and SFTP is switched off.
            FtpSessionTests.Execute(file, "UPDATE [Site] SET [PortFTP] = @p0, [SFTPEnabled] = 0", port);
            // The plug-in row names this class by full type name and this assembly by its file
            // location, and the Authenticator row below refers to it by PlugIn.
            FtpSessionTests.Execute(file, "INSERT INTO [PlugIn] ([PlugInID], [Name], [PlugInTypeID], [ClassName], [AssemblyPath], [System]) VALUES (@p0, 'Bob', 2, @p1, @p2, 0)",
                PlugIn, typeof(BobAuthenticator).FullName, typeof(BobAuthenticator).Assembly.Location);
            FtpSessionTests.Execute(file, "INSERT INTO [Authenticator] ([PlugInID], [SiteID], [UserID], [Enabled]) VALUES (@p0, @p1, @p2, 1)",
                PlugIn, SystemGuids.DefaultSite, SystemGuids.ExtensionUser);
            // The extension user's home node is a Windows folder on the temp directory. It uses
            // the same fixed parent node ID as alice's home in FtpSessionTests.
            FtpSessionTests.Execute(file, "INSERT INTO [Node] ([NodeID], [ParentNodeID], [NodeTypeID], [Name], [Configuration], [System], [Hidden], [Permissions], [OwnerID], [GroupID]) VALUES (@p0, @p1, @p2, 'extension', @p3, 0, 0, 'fff,0,0', @p4, @p5)",
                ExtensionHome, new Guid("da797fcc-7eee-4a4e-b782-e5e715ac0ac5"), SystemGuids.WindowsFolder, Path.GetTempPath(), SystemGuids.ExtensionUser, SystemGuids.UsersGroup);
            FtpSessionTests.Execute(file, "INSERT INTO [SiteUser] ([SiteID], [UserID], [NodeID], [Enabled]) VALUES (@p0, @p1, @p2, 1)", SystemGuids.DefaultSite, SystemGuids.ExtensionUser, ExtensionHome);
            // The server reads the database as it stands after all the rows above are written, so
            // every insert has to come before Start.
            server = new Server(file, "machine-1");
            server.Start();
        }

        public void Dispose()
        {
            server.Stop();
        }

        [Fact]
        public void PlugInUserLogsInToTheHomeFolderItNamesAndWrongPasswordIsRefused()
        {
            using (FtpSessionTests.Client client = new FtpSessionTests.Client(port))
            {
                // The first connection gets 331 for the user name, then 530 for the wrong
                // password, and is closed before the second login.
                Assert.StartsWith("331 ", client.Send("USER bob"));
                Assert.StartsWith("530 ", client.Send("PASS wrong"));
            }
            // A refused login must leave the plug-in's home folder uncreated.
            Assert.False(Directory.Exists(BobAuthenticator.Home));
            using (FtpSessionTests.Client client = new FtpSessionTests.Client(port))
            {
                client.Send("USER bob");
                Assert.StartsWith("230 ", client.Send("PASS bobpw"));
                byte[] none;
                // Only bytes are written on the data connection, so none ends up as an empty
                // array.
                Assert.StartsWith("226 ", client.Transfer("STOR up.txt", Encoding.UTF8.GetBytes("hello"), out none));
                Assert.Contains("up.txt", client.List("NLST"));
            }
            // Reading the file straight from disk confirms that the session's current folder was
            // the path the plug-in returned, not the extension user's temp-folder home.
            Assert.Equal("hello", File.ReadAllText(Path.Combine(BobAuthenticator.Home, "up.txt")));
        }
    }
}
