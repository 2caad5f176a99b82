using System;
using FtpMessages;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

using EnterpriseDT.Net.FtpServer.Config;
using EnterpriseDT.Net.FtpServer.Core;
using EnterpriseDT.Net.Ssh;
using EnterpriseDT.Net.Ssh.Tallelio.PKI;
using EnterpriseDT.Net.Ssh.Tallelio.SSHC;
using EnterpriseDT.Net.Ssh.Tallelio.SSHCV2;
using EnterpriseDT.Util.Debug;
using ProtocolHandling;
using UserAccounts;
using UserSessions;

namespace FtpServer.Sessions
{
	/// <summary>
	/// SFTP/SCP/SSH connection: an SSH-2 server session (RFC 4253 transport, RFC 4252 password and
	/// public key authentication, RFC 4254 session channels) serving the "sftp" subsystem and
	/// "scp -t"/"scp -f" commands through the user session's virtual file system. Terminals and
	/// forwarding are refused.
	/// </summary>
	internal class SshSession : ConnectionHandler
	{
		private static Logger log = Logger.GetLogger("SshSession");

		internal const string ServerVersion = "SSH-2.0-Server_1.0";

		private static readonly object hostKeyLock = new object();

		private Socket socket;
		private volatile bool open;
		private SshTransport transport;
		private string clientVersion;
		private byte[] sessionId;
		private byte[] serverKexInit;
		private RSAKeyPair hostKey;
		private bool authenticated;
		private int failedLogins;
		private IDisposable authentication;
		private readonly Dictionary<int, SshChannel> channels = new Dictionary<int, SshChannel>();
		private int nextChannelId;

		internal SshSession(Site site, ProtocolHandler handler, Socket socket, bool secure, ILogTag tag)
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
		}

		internal override void Open()
		{
			open = true;
			Session = new UserSession(this, site, localEndPoint, remoteEndPoint);
			Thread thread = new Thread(Run);
			thread.IsBackground = true;
			thread.Name = "SSH " + remoteEndPoint;
			thread.Start();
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
				socket.Close();
			}
			catch (SocketException)
			{
			}
			lock (channels)
			{
				foreach (SshChannel channel in channels.Values)
					channel.Abort();
				channels.Clear();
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

		internal override bool IsOpen()
		{
			return open;
		}

		private void Run()
		{
			Logger.SetTag(GetLogTag());
			try
			{
				transport = new SshTransport(new NetworkStream(socket, false));
				clientVersion = transport.ExchangeVersions(ServerVersion);
				log.Debug("{0}: client version {1}", this, clientVersion);
				if (IsRefusedWhileRestricted())
				{
					Disconnect(7, GetServer().FormatMessage(site.Configuration.DefaultCulture,
						site.Server.GetServerMode() == ServerMode.DeveloperMode ? MessageID.DeveloperMode : MessageID.RestrictedMode, null));
					return;
				}
				int max = site.Configuration.MaxConnections;
				if (max > 0 && GetSiteContext() != null && site.GetTotalNumConnections() >= max)
				{
					Disconnect(2, "Too many connections");
					return;
				}
				int timeout = site.GetFtpSettings().TimeoutLogin;
				if (timeout > 0)
					site.Server.GetTimeoutThread().AddTask(timeout, Session.GetLoginTimeoutKey(), new EnterpriseDT.Net.FtpServer.Utility.Runner(OnLoginTimeout));
				hostKey = LoadHostKey(site, GetSiteRow());
				SendKexInit();
				while (open)
				{
					byte[] payload = transport.ReadPacket();
					if (!Dispatch(payload))
						break;
				}
			}
			catch (Exception ex)
			{
				if (open && !(ex is EndOfStreamException) && !(ex is IOException) && !(ex is ObjectDisposedException))
				{
					log.Warn("{0}: {1}", ex, this, ex.Message);
					Disconnect(2, ex.Message);
				}
				else
				{
					log.Debug("{0}: connection ended: {1}", this, ex.Message);
				}
			}
			finally
			{
				Close();
				Logger.ClearTag();
			}
		}

		private void OnLoginTimeout()
		{
			BaseFtpSession session = Session;
			if (session != null && !session.IsLoggedIn())
			{
				log.Info("Login timeout: {0}", this);
				Close();
			}
		}

		/// <summary>
		/// Handles one message; false ends the connection.
		/// </summary>
		private bool Dispatch(byte[] payload)
		{
			PacketType type = (PacketType)payload[0];
			switch (type)
			{
				case PacketType.SSH_MSG_DISCONNECT:
					return false;
				case PacketType.SSH_MSG_IGNORE:
				case PacketType.SSH_MSG_DEBUG:
				case PacketType.SSH_MSG_UNIMPLEMENTED:
					return true;
				case PacketType.SSH_MSG_KEXINIT:
					RunKeyExchange(payload);
					return true;
				case PacketType.SSH_MSG_SERVICE_REQUEST:
					return HandleServiceRequest(payload);
				case PacketType.SSH_MSG_USERAUTH_REQUEST:
					return HandleUserAuth(payload);
			}
			if (!authenticated)
			{
				Disconnect(2, "Not authenticated");
				return false;
			}
			switch (type)
			{
				case PacketType.SSH_MSG_GLOBAL_REQUEST:
					{
						SSH2DataReader reader = Reader(payload);
						reader.ReadString();
						if (reader.ReadByte() != 0)
							Send(Message(PacketType.SSH_MSG_REQUEST_FAILURE));
						return true;
					}
				case PacketType.SSH_MSG_CHANNEL_OPEN:
					HandleChannelOpen(payload);
					return true;
				case PacketType.SSH_MSG_CHANNEL_WINDOW_ADJUST:
					{
						SSH2DataReader reader = Reader(payload);
						SshChannel channel = FindChannel(reader.ReadInt32());
						if (channel != null)
							channel.AddRemoteWindow((uint)reader.ReadInt32());
						return true;
					}
				case PacketType.SSH_MSG_CHANNEL_DATA:
					{
						SSH2DataReader reader = Reader(payload);
						SshChannel channel = FindChannel(reader.ReadInt32());
						if (channel != null)
							channel.AddInput(reader.ReadString());
						return true;
					}
				case PacketType.SSH_MSG_CHANNEL_EXTENDED_DATA:
					return true;
				case PacketType.SSH_MSG_CHANNEL_EOF:
					{
						SshChannel channel = FindChannel(Reader(payload).ReadInt32());
						if (channel != null)
							channel.SetEof();
						return true;
					}
				case PacketType.SSH_MSG_CHANNEL_CLOSE:
					{
						SshChannel channel = FindChannel(Reader(payload).ReadInt32());
						if (channel != null)
						{
							channel.Abort();
							lock (channels)
								channels.Remove(channel.LocalId);
							SendClose(channel);
						}
						return true;
					}
				case PacketType.SSH_MSG_CHANNEL_REQUEST:
					HandleChannelRequest(payload);
					return true;
				case PacketType.SSH_MSG_CHANNEL_SUCCESS:
				case PacketType.SSH_MSG_CHANNEL_FAILURE:
				case PacketType.SSH_MSG_REQUEST_SUCCESS:
				case PacketType.SSH_MSG_REQUEST_FAILURE:
					return true;
			}
			SshPacketBuilder unimplemented = Message(PacketType.SSH_MSG_UNIMPLEMENTED);
			unimplemented.WriteUInt32((int)transport.LastReadSequence);
			Send(unimplemented);
			return true;
		}

		#region Packets

		private static SSH2DataReader Reader(byte[] payload)
		{
			SSH2DataReader reader = new SSH2DataReader(payload);
			reader.ReadByte();
			return reader;
		}

		private static SshPacketBuilder Message(PacketType type)
		{
			SshPacketBuilder builder = new SshPacketBuilder();
			builder.WritePacketType(type);
			return builder;
		}

		private void Send(SshPacketBuilder message)
		{
			transport.WritePacket(message.ToByteArray());
		}

		private void Disconnect(int reason, string text)
		{
			try
			{
				SshPacketBuilder message = Message(PacketType.SSH_MSG_DISCONNECT);
				message.WriteUInt32(reason);
				message.WriteString(Encoding.UTF8.GetBytes(text));
				message.WriteString("");
				Send(message);
			}
			catch (Exception)
			{
			}
		}

		#endregion

		#region Key exchange

		private static int Flags(ConfigDataSet.SiteRow row, string column, int all)
		{
			int value = row == null || row.IsNull(column) ? 0 : (int)row[column];
			// 0 (as the seeded sites have) leaves the choice open: every algorithm the code has.
			return value == 0 ? all : value;
		}

		private KeyExchangeMethod[] kexMethods;
		private CipherAlgorithm[] ciphers;
		private MACAlgorithm[] macs;
		private CompressionAlgorithm[] compressions;
		private string[] hostKeyAlgorithms;

		private static string NameList<T>(T[] items, Func<T, string> name)
		{
			string[] names = new string[items.Length];
			for (int i = 0; i < items.Length; i++)
				names[i] = name(items[i]);
			return string.Join(",", names);
		}

		private void SendKexInit()
		{
			ConfigDataSet.SiteRow row = GetSiteRow();
			kexMethods = SshKeyExchange.KeyExchangeConverter.ToTallelioMethods((SSHKeyExchangeMethod)Flags(row, "SSHKeyExchange", 15));
			ciphers = SshCiphers.CipherConverter.ToTallelioMethods((SSHCipherAlgorithm)Flags(row, "SSHCipher", 255));
			macs = SshMacs.MacConverter.ToTallelioMethods((SSHMACAlgorithm)Flags(row, "SSHMAC", 63));
			compressions = SshCompression.CompressionConverter.ToTallelioAlgorithms((SSHCompressionAlgorithm)Flags(row, "SSHCompression", 3));
			// Only RSA host keys can be read and signed with (there is no DSA key pair type).
			PublicKeyAlgorithm[] keyAlgorithms = SshPublicKeys.PublicKeyConverter.ToTallelioAlgorithms((SSHPublicKeyAlgorithm)Flags(row, "SSHKeyAlgorithm", 3));
			hostKeyAlgorithms = Array.IndexOf(keyAlgorithms, PublicKeyAlgorithm.RSA) >= 0 ? new string[] { "ssh-rsa" } : new string[0];
			SshPacketBuilder message = Message(PacketType.SSH_MSG_KEXINIT);
			byte[] cookie = new byte[16];
			using (RandomNumberGenerator random = RandomNumberGenerator.Create())
				random.GetBytes(cookie);
			message.WriteBytes(cookie);
			message.WriteString(NameList(kexMethods, SshKex.Name));
			message.WriteString(string.Join(",", hostKeyAlgorithms));
			string cipherNames = NameList(ciphers, SshKex.Name);
			message.WriteString(cipherNames);
			message.WriteString(cipherNames);
			string macNames = NameList(macs, SshKex.Name);
			message.WriteString(macNames);
			message.WriteString(macNames);
			string compressionNames = NameList(compressions, Ssh.Compression.CompressionFactory.GetAlgorithmName);
			message.WriteString(compressionNames);
			message.WriteString(compressionNames);
			message.WriteString("");
			message.WriteString("");
			message.WriteByte(0);
			message.WriteUInt32(0);
			serverKexInit = message.ToByteArray();
			transport.BeginExchange();
			transport.WritePacket(serverKexInit);
		}

		/// <summary>
		/// The first of the client's names that we also offer.
		/// </summary>
		private static T Choose<T>(string clientList, T[] ours, Func<T, string> name, string what)
		{
			foreach (string wanted in clientList.Split(','))
			{
				foreach (T item in ours)
				{
					if (name(item) == wanted)
						return item;
				}
			}
			throw new SSHException("No matching " + what + " algorithm (client offered " + clientList + ")");
		}

		private byte[] ReadKexPacket(PacketType expected, PacketType alternative)
		{
			while (true)
			{
				byte[] payload = transport.ReadPacket();
				PacketType type = (PacketType)payload[0];
				if (type == expected || type == alternative)
					return payload;
				if (type == PacketType.SSH_MSG_IGNORE || type == PacketType.SSH_MSG_DEBUG)
					continue;
				if (type == PacketType.SSH_MSG_DISCONNECT)
					throw new EndOfStreamException("Client disconnected during key exchange");
				throw new SSHException("Unexpected message " + type + " during key exchange");
			}
		}

		/// <summary>
		/// Runs one key exchange from the client's KEXINIT (the first one, or a re-key the client
		/// asks for) to both NEWKEYS.
		/// </summary>
		private void RunKeyExchange(byte[] clientKexInit)
		{
			if (serverKexInit == null)
				SendKexInit();
			byte[] ourKexInit = serverKexInit;
			serverKexInit = null;

			SSH2DataReader reader = Reader(clientKexInit);
			for (int i = 0; i < 16; i++)
				reader.ReadByte();
			string[] lists = new string[10];
			for (int i = 0; i < lists.Length; i++)
				lists[i] = Encoding.ASCII.GetString(reader.ReadString());
			bool guessFollows = reader.ReadByte() != 0;

			KeyExchangeMethod kex = Choose(lists[0], kexMethods, SshKex.Name, "key exchange");
			Choose(lists[1], hostKeyAlgorithms, s => s, "host key");
			CipherAlgorithm cipherIn = Choose(lists[2], ciphers, SshKex.Name, "cipher");
			CipherAlgorithm cipherOut = Choose(lists[3], ciphers, SshKex.Name, "cipher");
			MACAlgorithm macIn = Choose(lists[4], macs, SshKex.Name, "MAC");
			MACAlgorithm macOut = Choose(lists[5], macs, SshKex.Name, "MAC");
			CompressionAlgorithm compressionIn = Choose(lists[6], compressions, Ssh.Compression.CompressionFactory.GetAlgorithmName, "compression");
			CompressionAlgorithm compressionOut = Choose(lists[7], compressions, Ssh.Compression.CompressionFactory.GetAlgorithmName, "compression");
			log.Debug("{0}: {1}, {2}/{3}, {4}/{5}, {6}/{7}", this, SshKex.Name(kex), SshKex.Name(cipherIn), SshKex.Name(cipherOut),
				SshKex.Name(macIn), SshKex.Name(macOut), compressionIn, compressionOut);
			if (guessFollows && (lists[0].Split(',')[0] != SshKex.Name(kex) || lists[1].Split(',')[0] != "ssh-rsa"))
				transport.ReadPacket();

			bool groupExchange = kex == KeyExchangeMethod.DiffieHellmanGroupExchangeSha1 || kex == KeyExchangeMethod.DiffieHellmanGroupExchangeSha256;
			bool sha256 = SshKex.UsesSha256(kex);
			EnterpriseDT.Util.BigInteger p = kex == KeyExchangeMethod.DiffieHellmanGroup1Sha1 ? SshKex.Group1 : SshKex.Group14;
			EnterpriseDT.Util.BigInteger g = SshKex.Generator;
			byte[] init;
			int min = 0, preferred = 0, max = 0;
			bool oldRequest = false;
			if (groupExchange)
			{
				byte[] request = ReadKexPacket(PacketType.SSH_MSG_KEX_DH_GEX_REQUEST, PacketType.SSH_MSG_KEXDH_INIT);
				SSH2DataReader requestReader = Reader(request);
				oldRequest = request[0] == (byte)PacketType.SSH_MSG_KEXDH_INIT;
				if (!oldRequest)
					min = requestReader.ReadInt32();
				preferred = requestReader.ReadInt32();
				if (!oldRequest)
					max = requestReader.ReadInt32();
				p = preferred >= 4096 && (oldRequest || max >= 4096) ? SshKex.Group16 : SshKex.Group14;
				SshPacketBuilder group = Message(PacketType.SSH_MSG_KEX_DH_GEX_GROUP);
				group.Write(p);
				group.Write(g);
				Send(group);
				init = ReadKexPacket(PacketType.SSH_MSG_KEX_DH_GEX_INIT, PacketType.SSH_MSG_KEX_DH_GEX_INIT);
			}
			else
			{
				init = ReadKexPacket(PacketType.SSH_MSG_KEXDH_INIT, PacketType.SSH_MSG_KEXDH_INIT);
			}
			EnterpriseDT.Util.BigInteger e = Reader(init).ReadMPInt();
			EnterpriseDT.Util.BigInteger one = new EnterpriseDT.Util.BigInteger(1L);
			if (e < one + one || !(e < p - one))
				throw new SSHException("Invalid DH value from client");
			EnterpriseDT.Util.BigInteger x = SshKex.NewPrivateExponent();
			EnterpriseDT.Util.BigInteger f = g.modPow(x, p);
			EnterpriseDT.Util.BigInteger k = e.modPow(x, p);
			byte[] hostKeyBlob = hostKey.PublicKey.ToBlob();

			SshPacketBuilder exchange = new SshPacketBuilder();
			exchange.WriteString(Encoding.ASCII.GetBytes(clientVersion));
			exchange.WriteString(Encoding.ASCII.GetBytes(ServerVersion));
			exchange.WriteString(clientKexInit);
			exchange.WriteString(ourKexInit);
			exchange.WriteString(hostKeyBlob);
			if (groupExchange)
			{
				if (!oldRequest)
					exchange.WriteUInt32(min);
				exchange.WriteUInt32(preferred);
				if (!oldRequest)
					exchange.WriteUInt32(max);
				exchange.Write(p);
				exchange.Write(g);
			}
			exchange.Write(e);
			exchange.Write(f);
			exchange.Write(k);
			byte[] h = SshKex.Hash(sha256, exchange.ToByteArray());
			if (sessionId == null)
				sessionId = h;

			SshPacketBuilder signature = new SshPacketBuilder();
			signature.WriteString("ssh-rsa");
			signature.WriteString(hostKey.SignSha1Digest(h));
			SshPacketBuilder reply = Message(groupExchange ? PacketType.SSH_MSG_KEX_DH_GEX_REPLY : PacketType.SSH_MSG_KEXDH_REPLY);
			reply.WriteString(hostKeyBlob);
			reply.Write(f);
			reply.WriteString(signature.ToByteArray());
			Send(reply);
			Send(Message(PacketType.SSH_MSG_NEWKEYS));
			transport.SetOutputKeys(
				SshKex.CreateCipher(cipherOut, SshKex.DeriveKey(sha256, k, h, 'D', sessionId, SshKex.KeyLength(cipherOut)), SshKex.DeriveKey(sha256, k, h, 'B', sessionId, SshKex.IVLength(cipherOut))),
				SshKex.CreateMac(macOut, SshKex.DeriveKey(sha256, k, h, 'F', sessionId, SshKex.MacKeyLength(macOut))),
				Ssh.Compression.CompressionFactory.CreateCompressor(compressionOut, true));
			ReadKexPacket(PacketType.SSH_MSG_NEWKEYS, PacketType.SSH_MSG_NEWKEYS);
			transport.SetInputKeys(
				SshKex.CreateCipher(cipherIn, SshKex.DeriveKey(sha256, k, h, 'C', sessionId, SshKex.KeyLength(cipherIn)), SshKex.DeriveKey(sha256, k, h, 'A', sessionId, SshKex.IVLength(cipherIn))),
				SshKex.CreateMac(macIn, SshKex.DeriveKey(sha256, k, h, 'E', sessionId, SshKex.MacKeyLength(macIn))),
				Ssh.Compression.CompressionFactory.CreateCompressor(compressionIn, false));
		}

		/// <summary>
		/// The site's RSA host key from its row (PEM); a site without one gets a new 2048-bit key
		/// pair, saved to the row.
		/// </summary>
		internal static RSAKeyPair LoadHostKey(Site site, ConfigDataSet.SiteRow row)
		{
			lock (hostKeyLock)
			{
				if (!row.IsNull("SSHKeyPairRSA"))
					return (RSAKeyPair)new PrivateKeys.PrivateKeyFactory().ParseKeyPair(row.SSHKeyPairRSA, null);
				log.Info("Generating an RSA host key for site {0}", site.Name);
				RSAKeyPair pair = RSAKeyPair.Generate(RSAKeyPair.DefaultKeySize, new SecureRandom());
				byte[] pem = ToPem(pair);
				lock (site.Server.GetConfig())
				{
					row.SSHKeyPairRSA = pem;
					site.Server.ConfigStore.SaveConfig(true);
				}
				return pair;
			}
		}

		/// <summary>
		/// PEM "RSA PRIVATE KEY" (PKCS#1: version, n, e, d, p, q, dp, dq, qinv), as OpenSSHPrivateKeyFormat reads it.
		/// </summary>
		private static byte[] ToPem(RSAKeyPair pair)
		{
			System.Security.Cryptography.RSAParameters parameters = pair.ToRsaParameters();
			byte[][] values = { new byte[] { 0 }, parameters.Modulus, parameters.Exponent, parameters.D, parameters.P, parameters.Q, parameters.DP, parameters.DQ, parameters.InverseQ };
			AsnWriting.AsnEncoder body = new AsnWriting.AsnEncoder();
			foreach (byte[] value in values)
			{
				byte[] integer = new EnterpriseDT.Util.BigInteger(value).getBytes(true);
				body.WriteByte(0x02);
				body.WriteBytes(integer);
			}
			byte[] content = body.ToArray();
			AsnWriting.AsnEncoder sequence = new AsnWriting.AsnEncoder();
			sequence.WriteByte(0x30);
			sequence.WriteBytes(content);
			PemWriting.PemKeyWriter writer = new PemWriting.PemKeyWriter();
			writer.SetLabel("RSA PRIVATE KEY");
			writer.EncryptKey(sequence.ToArray(), null);
			MemoryStream output = new MemoryStream();
			using (StreamWriter text = new StreamWriter(output, new UTF8Encoding(false)))
				writer.WritePem(text);
			return output.ToArray();
		}

		/// <summary>
		/// The Random RSAKeyPair.Generate draws its primes from, fed by the system's secure generator.
		/// </summary>
		private class SecureRandom : Random
		{
			private readonly RandomNumberGenerator source = RandomNumberGenerator.Create();

			protected override double Sample()
			{
				byte[] bytes = new byte[8];
				source.GetBytes(bytes);
				return (BitConverter.ToUInt64(bytes, 0) >> 11) / (double)(1UL << 53);
			}

			public override int Next()
			{
				return (int)(Sample() * int.MaxValue);
			}

			public override int Next(int maxValue)
			{
				return (int)(Sample() * maxValue);
			}

			public override int Next(int minValue, int maxValue)
			{
				return minValue + (int)(Sample() * ((long)maxValue - minValue));
			}

			public override void NextBytes(byte[] buffer)
			{
				source.GetBytes(buffer);
			}
		}

		#endregion

		#region Authentication

		private bool HandleServiceRequest(byte[] payload)
		{
			string service = Encoding.ASCII.GetString(Reader(payload).ReadString());
			if (service != "ssh-userauth")
			{
				Disconnect(7, "Service not available: " + service);
				return false;
			}
			SshPacketBuilder accept = Message(PacketType.SSH_MSG_SERVICE_ACCEPT);
			accept.WriteString(service);
			Send(accept);
			return true;
		}

		private void SendAuthFailure()
		{
			SshPacketBuilder failure = Message(PacketType.SSH_MSG_USERAUTH_FAILURE);
			failure.WriteString("publickey,password");
			failure.WriteByte(0);
			Send(failure);
		}

		private bool HandleUserAuth(byte[] payload)
		{
			if (authenticated)
				return true;
			SSH2DataReader reader = Reader(payload);
			byte[] userBytes = reader.ReadString();
			string userName = Encoding.UTF8.GetString(userBytes);
			byte[] service = reader.ReadString();
			string method = Encoding.ASCII.GetString(reader.ReadString());
			BaseFtpSession session = Session;
			if ((method == "password" || method == "publickey") && !MethodAllowed(session, userName, method == "password" ? SSHAuthenticationType.Password : SSHAuthenticationType.PublicKey))
			{
				SendAuthFailure();
				return true;
			}
			if (method == "password")
			{
				reader.ReadByte();
				string password = Encoding.UTF8.GetString(reader.ReadString());
				return Login(session, userName, "password", s => s.AuthenticateWithPassword(password));
			}
			if (method == "publickey")
			{
				bool signed = reader.ReadByte() != 0;
				byte[] algorithmName = reader.ReadString();
				byte[] keyBlob = reader.ReadString();
				PublicKeyAlgorithm algorithm;
				try
				{
					algorithm = KeyAlgorithmParser.ParsePublicKeyAlg(Encoding.ASCII.GetString(algorithmName));
				}
				catch (SSHException)
				{
					SendAuthFailure();
					return true;
				}
				if (!signed)
				{
					if (!HasKey(session, userName, algorithm, keyBlob))
					{
						SendAuthFailure();
						return true;
					}
					SshPacketBuilder ok = Message(PacketType.SSH_MSG_USERAUTH_PK_OK);
					ok.WriteString(algorithmName);
					ok.WriteString(keyBlob);
					Send(ok);
					return true;
				}
				byte[] signature = reader.ReadString();
				SshPacketBuilder signedData = new SshPacketBuilder();
				signedData.WriteString(sessionId);
				signedData.WritePacketType(PacketType.SSH_MSG_USERAUTH_REQUEST);
				signedData.WriteString(userBytes);
				signedData.WriteString(service);
				signedData.WriteString("publickey");
				signedData.WriteByte(1);
				signedData.WriteString(algorithmName);
				signedData.WriteString(keyBlob);
				byte[] checkData = signedData.ToByteArray();
				return Login(session, userName, "publickey", s =>
				{
					if (!s.AuthenticatePublicKey(algorithm, checkData, signature))
						throw new SSHAuthenticationException("Public key not accepted");
				});
			}
			SendAuthFailure();
			return true;
		}

		/// <summary>
		/// Whether the site's and the user's SSHAuthTypes allow the method (an unset or zero value
		/// allows every method).
		/// </summary>
		private bool MethodAllowed(BaseFtpSession session, string userName, SSHAuthenticationType method)
		{
			ConfigDataSet.SiteRow row = GetSiteRow();
			if ((Flags(row, "SSHAuthTypes", (int)SSHAuthenticationType.All) & (int)method) == 0)
				return false;
			try
			{
				UserAccountBase user = site.UserManager.FindUser(site, session, userName);
				int allowed = user == null ? 0 : (int)user.GetAuthenticationType();
				return allowed == 0 || (allowed & (int)method) != 0;
			}
			catch (Exception)
			{
				return true;
			}
		}

		/// <summary>
		/// Whether the key offered (without a signature yet) is one of the user's keys, so that
		/// only a key that can succeed is asked to sign.
		/// </summary>
		private bool HasKey(BaseFtpSession session, string userName, PublicKeyAlgorithm algorithm, byte[] keyBlob)
		{
			try
			{
				UserAccountBase user = site.UserManager.FindUser(site, session, userName);
				if (user == null)
					return false;
				PublicKey[] keys = algorithm == PublicKeyAlgorithm.RSA ? (PublicKey[])user.SSHPublicKeyRSA : user.SSHPublicKeyDSA;
				string offered = Convert.ToBase64String(keyBlob);
				foreach (PublicKey key in keys ?? new PublicKey[0])
				{
					if (Convert.ToBase64String(key.ToBlob()) == offered)
						return true;
				}
			}
			catch (Exception ex)
			{
				log.Debug("{0}: key lookup for '{1}' failed: {2}", this, userName, ex.Message);
			}
			return false;
		}

		/// <summary>
		/// Looks the user up and authenticates as FTP's login does; a failure is recorded with the
		/// site's auto-ban manager and the connection ends after the site's maximum attempts.
		/// </summary>
		private bool Login(BaseFtpSession session, string userName, string method, Action<BaseFtpSession> authenticate)
		{
			try
			{
				UserAccountBase user = site.UserManager.FindUser(site, session, userName);
				if (user == null)
					throw new SSHAuthenticationException("Unknown user " + userName);
				session.User = user;
				authenticate(session);
				if (!user.SFTPEnabled && !user.SCPEnabled)
					throw new SSHAuthenticationException("SFTP and SCP are not enabled for " + userName);
				VirtualFileSystem.VirtualPath home = session.HomeDirectory;
				if (home == null || !home.DirectoryExists(session))
					throw new SSHAuthenticationException("No home folder for " + userName);
			}
			catch (Exception ex)
			{
				log.Info("{0}: {1} login failed for '{2}': {3}", this, method, userName, ex.Message);
				failedLogins++;
				site.AutoBanner.RecordFailedAttempt(remoteEndPoint.Address);
				int max = site.Configuration.MaxLoginAttempts;
				if (max > 0 && failedLogins >= max)
				{
					Disconnect(14, "Too many authentication failures");
					return false;
				}
				SendAuthFailure();
				return true;
			}
			int perUser = site.Configuration.MaxConnectionsPerUser;
			// The count includes this connection once its listener tracks it.
			if (perUser > 0 && site.CountUserSessions(session.User.UserName) - (GetSiteContext() != null ? 1 : 0) >= perUser)
			{
				log.Info("{0}: too many connections for '{1}'", this, userName);
				Disconnect(2, "Too many connections for this user");
				return false;
			}
			authentication = session.ActivateAuthentication();
			session.SetLoggedIn(true);
			site.GetSiteMonitor().Increment(MonitorCounter.Logins, GetConnectionInfo().GetProtocol());
			authenticated = true;
			session.StartIdleTimeout();
			Send(Message(PacketType.SSH_MSG_USERAUTH_SUCCESS));
			return true;
		}

		#endregion

		#region Channels

		private SshChannel FindChannel(int localId)
		{
			lock (channels)
			{
				SshChannel channel;
				return channels.TryGetValue(localId, out channel) ? channel : null;
			}
		}

		private void HandleChannelOpen(byte[] payload)
		{
			SSH2DataReader reader = Reader(payload);
			string type = Encoding.ASCII.GetString(reader.ReadString());
			int remoteId = reader.ReadInt32();
			uint window = (uint)reader.ReadInt32();
			int maxPacket = reader.ReadInt32();
			if (type != "session")
			{
				SshPacketBuilder failure = Message(PacketType.SSH_MSG_CHANNEL_OPEN_FAILURE);
				failure.WriteUInt32(remoteId);
				failure.WriteUInt32(1);
				failure.WriteString("Forwarding is not enabled on this server");
				failure.WriteString("");
				Send(failure);
				return;
			}
			SshChannel channel;
			lock (channels)
			{
				channel = new SshChannel(this, nextChannelId++, remoteId, window, maxPacket);
				channels[channel.LocalId] = channel;
			}
			SshPacketBuilder confirmation = Message(PacketType.SSH_MSG_CHANNEL_OPEN_CONFIRMATION);
			confirmation.WriteUInt32(remoteId);
			confirmation.WriteUInt32(channel.LocalId);
			confirmation.WriteUInt32(SshChannel.LocalWindow);
			confirmation.WriteUInt32(SshChannel.LocalMaxPacket);
			Send(confirmation);
		}

		private void HandleChannelRequest(byte[] payload)
		{
			SSH2DataReader reader = Reader(payload);
			SshChannel channel = FindChannel(reader.ReadInt32());
			string request = Encoding.ASCII.GetString(reader.ReadString());
			bool wantReply = reader.ReadByte() != 0;
			if (channel == null)
				return;
			Action<SshChannel> work = null;
			BaseFtpSession session = Session;
			if (request == "subsystem" && !channel.Started)
			{
				string subsystem = Encoding.ASCII.GetString(reader.ReadString());
				if (subsystem == "sftp" && site.GetSftpSettings().SFTPEnabled && session.User.SFTPEnabled)
					work = c =>
					{
						new SftpSubsystem(c, session).Run();
						c.ExitStatus = 0;
					};
			}
			else if (request == "exec" && !channel.Started)
			{
				string command = Encoding.UTF8.GetString(reader.ReadString());
				if (ScpCommand.IsScp(command) && site.GetSftpSettings().SCPEnabled && session.User.SCPEnabled)
					work = c => c.ExitStatus = new ScpCommand(c, session, command).Run();
				else
					log.Info("{0}: command refused: {1}", this, command);
			}
			else
			{
				log.Debug("{0}: channel request '{1}' refused", this, request);
			}
			if (wantReply)
			{
				SshPacketBuilder reply = Message(work != null ? PacketType.SSH_MSG_CHANNEL_SUCCESS : PacketType.SSH_MSG_CHANNEL_FAILURE);
				reply.WriteUInt32(channel.RemoteId);
				Send(reply);
			}
			if (work != null)
				channel.Start(work);
		}

		internal void SendChannelData(SshChannel channel, byte[] data, int offset, int count)
		{
			while (count > 0)
			{
				int chunk = channel.TakeRemoteWindow(count);
				SshPacketBuilder message = Message(PacketType.SSH_MSG_CHANNEL_DATA);
				message.WriteUInt32(channel.RemoteId);
				byte[] part = new byte[chunk];
				Array.Copy(data, offset, part, 0, chunk);
				message.WriteString(part);
				Send(message);
				offset += chunk;
				count -= chunk;
			}
		}

		internal void SendWindowAdjust(SshChannel channel, int bytes)
		{
			SshPacketBuilder message = Message(PacketType.SSH_MSG_CHANNEL_WINDOW_ADJUST);
			message.WriteUInt32(channel.RemoteId);
			message.WriteUInt32(bytes);
			Send(message);
		}

		/// <summary>
		/// Called when a channel's work ends: exit status (for commands), EOF and CLOSE.
		/// </summary>
		internal void FinishChannel(SshChannel channel)
		{
			if (!open || channel.IsClosed)
				return;
			try
			{
				if (channel.ExitStatus >= 0)
				{
					SshPacketBuilder status = Message(PacketType.SSH_MSG_CHANNEL_REQUEST);
					status.WriteUInt32(channel.RemoteId);
					status.WriteString("exit-status");
					status.WriteByte(0);
					status.WriteUInt32(channel.ExitStatus);
					Send(status);
				}
				SshPacketBuilder eof = Message(PacketType.SSH_MSG_CHANNEL_EOF);
				eof.WriteUInt32(channel.RemoteId);
				Send(eof);
				SendClose(channel);
			}
			catch (Exception ex)
			{
				log.Debug("{0}: closing channel failed: {1}", this, ex.Message);
			}
		}

		private void SendClose(SshChannel channel)
		{
			if (!channel.MarkClosed())
				return;
			SshPacketBuilder close = Message(PacketType.SSH_MSG_CHANNEL_CLOSE);
			close.WriteUInt32(channel.RemoteId);
			Send(close);
		}

		#endregion
	}
}
