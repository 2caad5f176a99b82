/*
 * Drives the SSH server side end to end. It covers the packet transport with each cipher and MAC,
 * key exchange and rekeying, password and public-key login, auto-ban after failed logins, the
 * restricted-mode disconnect, and the SFTP and SCP services. Client speaks raw SSH-2 over a
 * loopback socket to an SshSession it creates on the accepted end, building fields with Build and
 * using the same SshTransport and SshKex code as the server. All tests share one server that
 * Fixture starts on first use, with user sam whose home folder is the site root, so files from
 * every test land in one temporary folder.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using EnterpriseDT.Net.FtpServer.Core;
using EnterpriseDT.Net.Ssh.Tallelio.PKI;
using EnterpriseDT.Net.Ssh.Tallelio.SSHC;
using EnterpriseDT.Net.Ssh.Tallelio.SSHCV2;
using FtpServer.Sessions;
using SessionLogging;
using SshHandling;
using Xunit;
using BigInteger = EnterpriseDT.Util.BigInteger;

namespace Security.Tests
{
    public class SshSessionTests
    {
        [Fact]
        public void PacketsRoundTripThroughEachCipherMacAndZlib()
        {
            // Every cipher is paired with every MAC, each pair with fresh transports.
            foreach (CipherAlgorithm cipher in Enum.GetValues(typeof(CipherAlgorithm)))
            foreach (MACAlgorithm mac in Enum.GetValues(typeof(MACAlgorithm)))
            {
                // Bytes is seeded by its length, so the keys are fixed for a given algorithm.
                byte[] key = Bytes(SshKex.KeyLength(cipher)), iv = Bytes(SshKex.IVLength(cipher)), macKey = Bytes(SshKex.MacKeyLength(mac));
                var wire = new MemoryStream();
                var writer = new SshTransport(wire);
                // Writer and reader share one MemoryStream; the writer fills it, then the position
                // is rewound for the reader.
                var reader = new SshTransport(wire);
                // Zlib runs both ways; the flag is true on the writing side and false on the
                // reading side.
                writer.SetOutputKeys(SshKex.CreateCipher(cipher, key, iv), SshKex.CreateMac(mac, macKey), Ssh.Compression.CompressionFactory.CreateCompressor(CompressionAlgorithm.Zlib, true));
                reader.SetInputKeys(SshKex.CreateCipher(cipher, key, iv), SshKex.CreateMac(mac, macKey), Ssh.Compression.CompressionFactory.CreateCompressor(CompressionAlgorithm.Zlib, false));
                byte[] first = Bytes(3000), second = { 94, 1, 2 };
                writer.WritePacket(first);
                writer.WritePacket(second);
                byte[] sent = wire.ToArray();
                // A 16-byte run from the middle of the plaintext must not appear on the wire.
                Assert.Equal(-1, IndexOf(sent, first.Skip(100).Take(16).ToArray()));
                wire.Position = 0;
                Assert.Equal(first, reader.ReadPacket());
                Assert.Equal(second, reader.ReadPacket());

                // Flipping a bit in the last byte damages only the second packet, so the first
                // still reads and the second must throw SSHException.
                sent[sent.Length - 1] ^= 1;
                var tampered = new SshTransport(new MemoryStream(sent));
                tampered.SetInputKeys(SshKex.CreateCipher(cipher, key, iv), SshKex.CreateMac(mac, macKey), Ssh.Compression.CompressionFactory.CreateCompressor(CompressionAlgorithm.Zlib, false));
                tampered.ReadPacket();
                Assert.Throws<SSHException>(() => tampered.ReadPacket());
            }
        }

        /// <summary>
        /// One fixed-group case and one group-exchange case, each with its own cipher and MAC.
        /// </summary>
        [Theory]
        [InlineData("diffie-hellman-group14-sha1", "aes128-ctr", "hmac-sha2-256")]
        [InlineData("diffie-hellman-group-exchange-sha256", "aes256-cbc", "hmac-sha1")]
        public void KeyExchangeSignsWithTheSiteHostKeyAndRekeys(string kex, string cipher, string mac)
        {
            using (var client = new Client(kex, cipher, mac))
            {
                Assert.NotNull(Fixture.Site.Server.GetConfig().Site.FindBySiteID(Fixture.Site.SiteID).SSHKeyPairRSA);
                // The constructor already did one exchange, so this call is a rekey over the
                // encrypted link; the session ID stays that of the first.
                client.KeyExchange();
                client.Login("pw");
                // 52 is USERAUTH_SUCCESS, showing the link works under the new keys.
                Assert.Equal(52, client.Read()[0]);
            }
        }

        [Fact]
        public void WrongPasswordIsRefusedAndCountsTowardsAutoBan()
        {
            var address = IPAddress.Loopback;
            // With the site's trigger count of 1, the second wrong password is the failure that
            // bans loopback.
            using (var client = new Client("diffie-hellman-group14-sha1", "aes128-ctr", "hmac-sha2-256", address))
            {
                client.Login("wrong");
                // 51 is USERAUTH_FAILURE.
                Assert.Equal(51, client.Read()[0]);
                client.Login("wrong");
                Assert.Equal(51, client.Read()[0]);
            }
            Assert.False(Fixture.Site.AutoBanner.IsAllowed(address));
        }

        [Fact]
        public void NonLocalClientIsDisconnectedWithoutLicence()
        {
            using (var client = new Client(from: IPAddress.Parse("127.0.0.3"), keyExchange: false))
            {
                byte[] disconnect = client.Read();
                Assert.Equal(1, disconnect[0]);
                Assert.Contains("Restricted Mode - local connections only", Encoding.UTF8.GetString(disconnect));
            }
        }

        [Fact]
        public void PublicKeyLoginAcceptsOnlyTheUsersKeySigningTheSession()
        {
            using (var client = new Client())
            {
                // blob is the key stored for sam; other is an unrelated key in the same encoding.
                byte[] blob = Fixture.Key.PublicKey.ToBlob(), other = new RSAKeyPair(new RSACryptoServiceProvider(1024).ExportParameters(true)).PublicKey.ToBlob();
                // Sends only the service request, with no password.
                client.Login(null);
                // With the boolean 0 the request only asks if the key is acceptable. An unknown
                // key gets FAILURE (51), and sam's key gets PK_OK (60).
                client.Send((byte)50, "sam", "ssh-connection", "publickey", (byte)0, "ssh-rsa", other);
                Assert.Equal(51, client.Read()[0]);
                client.Send((byte)50, "sam", "ssh-connection", "publickey", (byte)0, "ssh-rsa", blob);
                Assert.Equal(60, client.Read()[0]);
                // The signed data is the session ID as a string, then the request with the boolean
                // 1, the key type and the blob.
                byte[] signed = Build(client.SessionId, (byte)50, "sam", "ssh-connection", "publickey", (byte)1, "ssh-rsa", blob);
                // Signing everything but the first byte signs the wrong data, which must be
                // refused.
                client.Send((byte)50, "sam", "ssh-connection", "publickey", (byte)1, "ssh-rsa", blob, Build("ssh-rsa", Fixture.Key.SignSha1Digest(signed.Skip(1).ToArray())));
                Assert.Equal(51, client.Read()[0]);
                client.Send((byte)50, "sam", "ssh-connection", "publickey", (byte)1, "ssh-rsa", blob, Build("ssh-rsa", Fixture.Key.SignSha1Digest(signed)));
                Assert.Equal(52, client.Read()[0]);
            }
        }

        [Fact]
        public void SftpServesEachRequestFamily()
        {
            using (var client = new Client())
            {
                // Counters are compared as differences, since the shared server keeps counting
                // across tests.
                int[] before = FtpSessionTests.Transfers(Fixture.Site, MonitorProtocol.SSH);
                client.Open("subsystem", "sftp");
                // SSH_FXP_INIT asking for version 3; the reply must start with SSH_FXP_VERSION
                // (2).
                client.Data(Sftp((byte)1, 3));
                Assert.Equal(2, client.Sftp()[0]);
                byte[] content = Bytes(70000);

                // OPEN (3) with flags 0x1a (WRITE, CREAT and TRUNC) and empty attributes; the
                // reply must be HANDLE (102).
                string handle = Handle(client.Call(3, "/s.bin", 0x1a, 0));
                // WRITE (6). The 64-bit offset is sent as two ints, high then low, so 0, 40000
                // means offset 40000.
                Assert.Equal(0, Status(client.Call(6, handle, 0, 0, content.Take(40000).ToArray())));
                Assert.Equal(0, Status(client.Call(6, handle, 0, 40000, content.Skip(40000).ToArray())));
                Assert.Equal(0, Status(client.Call(4, handle)));
                Assert.Equal(content, File.ReadAllBytes(Path.Combine(Fixture.Home, "s.bin")));

                // STAT (17) reply: after the type, request ID and attribute flags, the 64-bit size
                // is read as two ints, and the low one is 70000.
                var attrs = new SSH2DataReader(client.Call(17, "/s.bin"));
                attrs.ReadByte(); attrs.ReadInt32(); attrs.ReadInt32(); attrs.ReadInt32();
                Assert.Equal(70000, attrs.ReadInt32());
                // SETSTAT (9) with flag 8 sets access and modification time to 1000000000 seconds
                // after the Unix epoch, 2001-09-09 01:46:40 UTC.
                Assert.Equal(0, Status(client.Call(9, "/s.bin", 8, 1000000000, 1000000000)));
                Assert.Equal(new DateTime(2001, 9, 9, 1, 46, 40, DateTimeKind.Utc), File.GetLastWriteTimeUtc(Path.Combine(Fixture.Home, "s.bin")));

                // The relative name reaches the same file because the home folder is the root;
                // flag 1 is READ.
                handle = Handle(client.Call(3, "s.bin", 1, 0));
                var data = new List<byte>();
                byte[] reply;
                // READ (5) in 32768-byte chunks at the running offset while DATA (103) comes back:
                // 32768 + 32768 + 4464 bytes, then STATUS 1 (EOF). Each data string starts after
                // the type byte and 4-byte ID.
                while ((reply = client.Call(5, handle, 0, data.Count, 32768))[0] == 103)
                    data.AddRange(new SSH2DataReader(reply.Skip(5).ToArray()).ReadString());
                Assert.Equal(1, Status(reply));
                Assert.Equal(content, data.ToArray());
                // FSTAT (8) on the open handle returns ATTRS (105).
                Assert.Equal(105, client.Call(8, handle)[0]);
                Assert.Equal(0, Status(client.Call(4, handle)));

                // MKDIR (14), then RENAME (18) moves the file into the new folder.
                Assert.Equal(0, Status(client.Call(14, "/d", 0)));
                Assert.Equal(0, Status(client.Call(18, "/s.bin", "/d/t.bin")));
                // OPENDIR (11) and READDIR (12): the first read lists t.bin and the second reports
                // EOF.
                handle = Handle(client.Call(11, "/d"));
                Assert.Contains("t.bin", Encoding.UTF8.GetString(client.Call(12, handle)));
                Assert.Equal(1, Status(client.Call(12, handle)));
                Assert.Equal(0, Status(client.Call(4, handle)));
                // REALPATH (16) of "." gives "/": the reply ends with name "/", long name "/" and
                // an attribute flag word of 0.
                Assert.EndsWith("\u0001/\u0000\u0000\u0000\u0001/\u0000\u0000\u0000\u0000", Encoding.UTF8.GetString(client.Call(16, ".")));
                // LSTAT (7), REMOVE (13), a STAT that then fails with NO_SUCH_FILE (2), and RMDIR
                // (15).
                Assert.Equal(105, client.Call(7, "/d/t.bin")[0]);
                Assert.Equal(0, Status(client.Call(13, "/d/t.bin")));
                Assert.Equal(2, Status(client.Call(17, "/d/t.bin")));
                Assert.Equal(0, Status(client.Call(15, "/d")));
                Assert.False(Directory.Exists(Path.Combine(Fixture.Home, "d")));
                // Zip subtracts the earlier counters pairwise. One write and one read of the
                // 70000-byte file raise them by 1, 70000, 1, 70000.
                Assert.Equal(new[] { 1, 70000, 1, 70000 }, FtpSessionTests.Transfers(Fixture.Site, MonitorProtocol.SSH).Zip(before, (after, b) => after - b));
            }
        }

        [Fact]
        public void ScpReceivesAndSendsAFile()
        {
            int[] before = FtpSessionTests.Transfers(Fixture.Site, MonitorProtocol.SSH);
            using (var client = new Client())
            {
                // With scp -t the server receives, acknowledging each step with a single 0 byte.
                client.Open("exec", "scp -t /");
                Assert.Equal(0, client.ReadData(1)[0]);
                // Header with mode 0644, size 5 and the name; the five content bytes then follow
                // with a closing 0 byte.
                client.Data(Encoding.ASCII.GetBytes("C0644 5 scp.txt\n"));
                Assert.Equal(0, client.ReadData(1)[0]);
                client.Data(Encoding.ASCII.GetBytes("hello\0"));
                Assert.Equal(0, client.ReadData(1)[0]);
                // CHANNEL_EOF (96) ends the upload, after which the exit status must be 0.
                client.Send((byte)96, client.Channel);
                Assert.Equal(0, client.ExitStatus());
            }
            Assert.Equal("hello", File.ReadAllText(Path.Combine(Fixture.Home, "scp.txt")));

            using (var client = new Client())
            {
                // With scp -f the server sends. Each 0 byte from the client asks for the next
                // step: the header, then the content with its trailing 0, then the end.
                client.Open("exec", "scp -f /scp.txt");
                client.Data(new byte[1]);
                Assert.Equal("C0644 5 scp.txt\n", Encoding.ASCII.GetString(client.ReadData(16)));
                client.Data(new byte[1]);
                Assert.Equal("hello\0", Encoding.ASCII.GetString(client.ReadData(6)));
                client.Data(new byte[1]);
                Assert.Equal(0, client.ExitStatus());
            }
            // One upload and one download of 5 bytes each.
            Assert.Equal(new[] { 1, 5, 1, 5 }, FtpSessionTests.Transfers(Fixture.Site, MonitorProtocol.SSH).Zip(before, (after, b) => after - b));
        }

        /// <summary>
        /// Pseudo-random bytes seeded by count, so equal lengths always give equal bytes.
        /// </summary>
        private static byte[] Bytes(int count)
        {
            var bytes = new byte[count];
            new Random(count).NextBytes(bytes);
            return bytes;
        }

        /// <summary>
        /// Sliding comparison that returns -1 when part never occurs, including when it is longer
        /// than data.
        /// </summary>
        private static int IndexOf(byte[] data, byte[] part)
        {
            for (int i = 0; i + part.Length <= data.Length; i++)
                if (data.Skip(i).Take(part.Length).SequenceEqual(part))
                    return i;
            return -1;
        }

        /// <summary>
        /// An SFTP packet: the built fields preceded by their length as a 4-byte int.
        /// </summary>
        private static byte[] Sftp(params object[] fields)
        {
            byte[] body = Build(fields);
            return Build(body.Length).Concat(body).ToArray();
        }

        /// <summary>
        /// Requires STATUS (101) and returns its code, the big-endian int after the type byte and
        /// 4-byte request ID.
        /// </summary>
        private static int Status(byte[] reply)
        {
            Assert.Equal(101, reply[0]);
            return (reply[5] << 24) | (reply[6] << 16) | (reply[7] << 8) | reply[8];
        }

        /// <summary>
        /// Requires HANDLE (102), showing the reply as text if not, and returns the handle string
        /// after the type and ID.
        /// </summary>
        private static string Handle(byte[] reply)
        {
            Assert.True(reply[0] == 102, Encoding.UTF8.GetString(reply));
            return Encoding.ASCII.GetString(new SSH2DataReader(reply.Skip(5).ToArray()).ReadString());
        }

        /// <summary>byte as byte, int as uint32, long as uint64, string and byte[] as strings, BigInteger as mpint.</summary>
        private static byte[] Build(params object[] fields)
        {
            var builder = new SshPacketBuilder();
            foreach (object field in fields)
            {
                // A single byte needs a byte cast, since a bare 0 is an int and becomes four
                // bytes. A long is written as its high then low 32-bit half. Any unlisted type
                // fails the BigInteger cast.
                if (field is byte) builder.WriteByte((byte)field);
                else if (field is int) builder.WriteUInt32((int)field);
                else if (field is long) { builder.WriteUInt32((int)((long)field >> 32)); builder.WriteUInt32((int)(long)field); }
                else if (field is string) builder.WriteString(Encoding.UTF8.GetBytes((string)field));
                else if (field is byte[]) builder.WriteString((byte[])field);
                else builder.Write((BigInteger)field);
            }
            return builder.ToByteArray();
        }

        /// <summary>
        /// A server on a fresh config database: the Admin site (SFTP and SCP on) with user "sam",
        /// password "pw", whose home is a Windows Folder node on a temporary folder.
        /// </summary>
        private static class Fixture
        {
            internal static readonly string Home = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            internal static readonly RSAKeyPair Key = new RSAKeyPair(new RSACryptoServiceProvider(1024).ExportParameters(true));
            /// <summary>
            /// Static fields initialize in textual order on first use of Fixture, so Home and Key
            /// exist before Start uses them.
            /// </summary>
            internal static readonly Site Site = Start();

            private static Site Start()
            {
                // The folder is created before any row points at it.
                Directory.CreateDirectory(Home);
                string file = ConfigDatabaseTests.CreateDatabase();
                // Fixed IDs let the rows below refer to each other.
                const string defaultSite = "c7a09c8d-4a7c-4b17-90fd-9897562ee979", user = "aaaaaaaa-0000-0000-0000-000000000001", node = "aaaaaaaa-0000-0000-0000-000000000002";
                using (IDbConnection connection = new SqlCeConnection("Data Source=" + file))
                {
                    connection.Open();
                    // User sam with the hash of "pw", enabled for SFTP and SCP but not FTP.
                    Exec(connection, "INSERT INTO [User] ([UserID], [UserName], [PasswordHash], [AuthenticationTypeID], [AuthorizationTypeID], [Enabled], [System], [SFTPEnabled], [SCPEnabled], [FTPEnabled], [CreatedTime], [ModifiedTime]) VALUES (@p0, 'sam', @p1, 'SERVER', 'SERVER', 1, 0, 1, 1, 0, '2000-01-01 00:00:00', '2000-01-01 00:00:00')", user, PasswordHasher.HashToString(null, "pw"));
                    Exec(connection, "INSERT INTO [Node] ([NodeID], [ParentNodeID], [NodeTypeID], [Name], [Configuration], [System], [Hidden], [Permissions], [OwnerID], [GroupID], [CreatedTime], [ModifiedTime]) VALUES (@p0, 'da797fcc-7eee-4a4e-b782-e5e715ac0ac5', 'c3435efd-3b78-44b1-b270-79667906afa9', 'sam', @p1, 0, 0, 'fff,fff,c0', @p2, '9cc42509-e164-450d-a025-c5499bba13d6', '2000-01-01 00:00:00', '2000-01-01 00:00:00')", node, Home, user);
                    Exec(connection, "INSERT INTO [SiteUser] ([SiteID], [UserID], [NodeID], [Enabled]) VALUES (@p0, @p1, @p2, 1)", defaultSite, user, node);
                    Exec(connection, "UPDATE [User] SET [SSHPublicKeyRSA] = @p0 WHERE [UserID] = @p1", Key.PublicKey.ToByteArrayOpenSSH("test"), user);
                    // HomeDirIsRoot makes the home folder the client's root, and a trigger count
                    // of 1 means a second failed login bans the address.
                    Exec(connection, "UPDATE [Site] SET [SFTPEnabled] = 1, [SCPEnabled] = 1, [HomeDirIsRoot] = 1, [AutoBanTriggerCount] = 1, [AutoBanTriggerPeriod] = 600000, [AutoBanDuration] = 600000 WHERE [SiteID] = @p0", defaultSite);
                }
                var server = new Server(file, "machine-1");
                server.Start(false);
                return server.GetSite(new Guid(defaultSite));
            }

            private static void Exec(IDbConnection connection, string sql, params object[] values)
            {
                using (IDbCommand command = connection.CreateCommand())
                {
                    command.CommandText = sql;
                    for (int i = 0; i < values.Length; i++)
                    {
                        IDbDataParameter parameter = command.CreateParameter();
                        parameter.ParameterName = "@p" + i;
                        parameter.Value = values[i];
                        command.Parameters.Add(parameter);
                    }
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// The client side of SSH-2 over the code's own transport, against an SshSession on the
        /// other end of a loopback connection.
        /// </summary>
        private class Client : IDisposable
        {
            private readonly TcpClient tcp;
            private readonly SshTransport transport;
            private readonly string kex, cipher, mac;
            /// <summary>
            /// Taken from the first key exchange and kept through rekeys.
            /// </summary>
            private byte[] sessionId;
            internal byte[] SessionId { get { return sessionId; } }
            private bool serviceAccepted;
            /// <summary>
            /// Channel data buffered by Read and consumed in order by ReadData.
            /// </summary>
            private readonly List<byte> data = new List<byte>();
            /// <summary>
            /// The server's channel number from the open confirmation, the recipient in every later
            /// channel message.
            /// </summary>
            internal int Channel;

            /// <summary>
            /// Makes its own loopback listener, connects from the given address and hands the
            /// accepted socket straight to a new SshSession. Initialize and Open start the session
            /// before versions are exchanged.
            /// </summary>
            internal Client(string kex = "diffie-hellman-group14-sha1", string cipher = "aes128-ctr", string mac = "hmac-sha2-256", IPAddress from = null, bool keyExchange = true)
            {
                this.kex = kex; this.cipher = cipher; this.mac = mac;
                var listener = new TcpListener(IPAddress.Loopback, 0);
                listener.Start();
                // Binding the local end to from, on port 0, lets a test choose the client's source
                // address.
                tcp = new TcpClient(new IPEndPoint(from ?? IPAddress.Loopback, 0)) { ReceiveTimeout = 20000 };
                tcp.Connect(IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port);
                Socket accepted = listener.AcceptSocket();
                listener.Stop();
                var session = new SshSession(Fixture.Site, new SshHandler(0), accepted, false, new SessionLogTag(Fixture.Site));
                session.Initialize();
                session.Open();
                transport = new SshTransport(tcp.GetStream());
                Assert.Equal(SshSession.ServerVersion, transport.ExchangeVersions("SSH-2.0-Test"));
                if (keyExchange)
                    KeyExchange();
            }

            internal void Send(params object[] fields) { transport.WritePacket(Build(fields)); }

            /// <summary>
            /// Returns the next packet that is neither WINDOW_ADJUST (93) nor IGNORE (2).
            /// CHANNEL_DATA (94) is both returned and buffered, with its data string read after the
            /// type byte and channel number.
            /// </summary>
            internal byte[] Read()
            {
                while (true)
                {
                    byte[] packet = transport.ReadPacket();
                    if (packet[0] == 94)
                        data.AddRange(new SSH2DataReader(packet.Skip(5).ToArray()).ReadString());
                    if (packet[0] != 93 && packet[0] != 2)
                        return packet;
                }
            }

            internal void KeyExchange()
            {
                // KEXINIT: type 20, a 16-byte zero cookie, then name lists for key exchange, host
                // key, ciphers and MACs in each direction, no compression, empty languages,
                // first-packet-follows false and a reserved 0. The payload is kept whole because
                // it enters the exchange hash.
                byte[] ours = new byte[17].Concat(Build(kex, "ssh-rsa", cipher, cipher, mac, mac, "none", "none", "", "", (byte)0, 0)).ToArray();
                ours[0] = 20;
                transport.WritePacket(ours);
                byte[] theirs = transport.ReadPacket();
                Assert.Equal(20, theirs[0]);
                bool gex = kex.Contains("exchange");
                // Group 14 is used unless group exchange replaces it with the server's prime and
                // generator.
                BigInteger p = SshKex.Group14, g = SshKex.Generator, x = SshKex.NewPrivateExponent();
                if (gex)
                {
                    // Requests a group of at least 2048, preferably 2048 and at most 8192 bits;
                    // the same three values go into the hash.
                    Send((byte)34, 2048, 2048, 8192);
                    var group = new SSH2DataReader(transport.ReadPacket());
                    group.ReadByte();
                    p = group.ReadMPInt();
                    g = group.ReadMPInt();
                }
                // e = g^x mod p is the client's public value, and the shared secret K is f^x mod
                // p.
                BigInteger e = g.modPow(x, p);
                Send((byte)(gex ? 32 : 30), e);
                var reply = new SSH2DataReader(transport.ReadPacket());
                reply.ReadByte();
                byte[] hostKey = reply.ReadString();
                BigInteger f = reply.ReadMPInt(), k = f.modPow(x, p);
                var signature = new SSH2DataReader(reply.ReadString());
                signature.ReadString();
                // H covers both version strings, both KEXINIT payloads, the host key, the group
                // request and group when exchanging, then e, f and K.
                byte[] h = SshKex.Hash(gex, gex ? Build("SSH-2.0-Test", SshSession.ServerVersion, ours, theirs, hostKey, 2048, 2048, 8192, p, g, e, f, k)
                    : Build("SSH-2.0-Test", SshSession.ServerVersion, ours, theirs, hostKey, e, f, k));
                var key = new SSH2DataReader(hostKey);
                key.ReadString();
                // The host key blob holds the type, e and n. The server's signature must verify
                // over the SHA-1 of H, or Verify throws.
                new RsaPublicKey(key.ReadMPInt(), key.ReadMPInt()).Verify(signature.ReadString(), SHA1.Create().ComputeHash(h));
                sessionId = sessionId ?? h;
                // NEWKEYS (21) is awaited from the server and answered before the keys change, so
                // both sides switch at the same packet.
                Assert.Equal(21, transport.ReadPacket()[0]);
                Send((byte)21);
                CipherAlgorithm c = Enum.GetValues(typeof(CipherAlgorithm)).Cast<CipherAlgorithm>().First(a => SshKex.Name(a) == cipher);
                MACAlgorithm m = Enum.GetValues(typeof(MACAlgorithm)).Cast<MACAlgorithm>().First(a => SshKex.Name(a) == mac);
                // Keys derive from K, H and the session ID by letter: A and B are IVs, C and D
                // cipher keys, E and F MAC keys, with the first of each pair for client to server.
                Func<char, int, byte[]> derive = (letter, length) => SshKex.DeriveKey(gex, k, h, letter, sessionId, length);
                transport.SetOutputKeys(SshKex.CreateCipher(c, derive('C', SshKex.KeyLength(c)), derive('A', SshKex.IVLength(c))), SshKex.CreateMac(m, derive('E', SshKex.MacKeyLength(m))), null);
                transport.SetInputKeys(SshKex.CreateCipher(c, derive('D', SshKex.KeyLength(c)), derive('B', SshKex.IVLength(c))), SshKex.CreateMac(m, derive('F', SshKex.MacKeyLength(m))), null);
            }

            /// <summary>
            /// Sends the ssh-userauth request once per client. With a password it then sends a
            /// request for sam and leaves the answer to the caller.
            /// </summary>
            internal void Login(string password)
            {
                if (!serviceAccepted)
                {
                    Send((byte)5, "ssh-userauth");
                    // Set only when the reply is SERVICE_ACCEPT (6).
                    serviceAccepted = Read()[0] == 6;
                }
                if (password != null)
                    Send((byte)50, "sam", "ssh-connection", "password", (byte)0, password);
            }

            /// <summary>
            /// Logs in, opens a session channel and sends one channel request with want-reply set,
            /// requiring CHANNEL_SUCCESS (99).
            /// </summary>
            internal void Open(string request, string argument)
            {
                Login("pw");
                Assert.Equal(52, Read()[0]);
                // CHANNEL_OPEN with sender channel 7, an initial window of 1 << 20 = 1048576 bytes
                // and a maximum packet of 32768.
                Send((byte)90, "session", 7, 1 << 20, 32768);
                var confirmation = new SSH2DataReader(Read());
                Assert.Equal(91, confirmation.ReadByte());
                // Skips the recipient field, which echoes 7, and keeps the server's channel
                // number.
                confirmation.ReadInt32();
                Channel = confirmation.ReadInt32();
                Send((byte)98, Channel, request, (byte)1, argument);
                Assert.Equal(99, Read()[0]);
            }

            /// <summary>
            /// Sends the bytes as CHANNEL_DATA (94) on the server's channel.
            /// </summary>
            internal void Data(byte[] bytes) { Send((byte)94, Channel, bytes); }

            /// <summary>
            /// Reads until at least count bytes are buffered, then takes exactly that many and
            /// leaves the rest for the next call.
            /// </summary>
            internal byte[] ReadData(int count)
            {
                while (data.Count < count)
                    Read();
                byte[] result = data.Take(count).ToArray();
                data.RemoveRange(0, count);
                return result;
            }

            /// <summary>
            /// One SFTP packet from channel data: a 4-byte big-endian length, then that many bytes.
            /// </summary>
            internal byte[] Sftp()
            {
                byte[] header = ReadData(4);
                return ReadData((header[0] << 24) | (header[1] << 16) | (header[2] << 8) | header[3]);
            }

            /// <summary>
            /// Request ID counter for Call; the first request gets 1.
            /// </summary>
            private int id;

            /// <summary>
            /// Puts the type and the next request ID before the fields, sends them, and returns the
            /// single reply packet.
            /// </summary>
            internal byte[] Call(byte type, params object[] fields)
            {
                Data(SshSessionTests.Sftp(new object[] { type, ++id }.Concat(fields).ToArray()));
                return Sftp();
            }

            /// <summary>
            /// Skips messages until a channel request (98), which must be exit-status. The status
            /// int that follows the channel number, name and want-reply byte is returned.
            /// </summary>
            internal int ExitStatus()
            {
                while (true)
                {
                    var message = new SSH2DataReader(Read());
                    if (message.ReadByte() == 98)
                    {
                        message.ReadInt32();
                        Assert.Equal("exit-status", Encoding.ASCII.GetString(message.ReadString()));
                        message.ReadByte();
                        return message.ReadInt32();
                    }
                }
            }

            public void Dispose() { tcp.Close(); }
        }
    }
}
