/*
 * SSH-2 transport pieces of SshSession: the binary packet protocol (RFC 4253 section 6) with one
 * sequence number, cipher, MAC and compressor per direction, and the Diffie-Hellman groups, hash
 * and key derivation of the key exchange (RFC 4253 sections 7-8, RFC 4419). Ciphers, MACs and
 * compressors are the code's own (CipherFactory, Ssh.CipherAdapters, Ssh.Mac.*, CompressionFactory).
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using BlockCipherTransforms;
using EnterpriseDT.Net.Ssh.Tallelio.SSHC;
using EnterpriseDT.Net.Ssh.Tallelio.SSHCV2;
using Ssh.KeyedHashing;
using SshCompressionCodecs;

namespace FtpServer.Sessions
{
	/// <summary>
	/// Reads and writes SSH packets on a stream. Until NewKeys switches a direction it is plain.
	/// While a key exchange is running, writers of other than transport messages wait.
	/// </summary>
	internal class SshTransport
	{
		internal const int MaxPacket = 256 * 1024;

		private readonly Stream stream;
		private readonly object writeLock = new object();
		private readonly RandomNumberGenerator random = RandomNumberGenerator.Create();
		private bool exchanging;

		private IBlockCipher inCipher, outCipher;
		private KeyedHashBase inMac, outMac;
		private ISshCompressor inCompressor, outCompressor;
		private uint inSequence, outSequence;

		internal SshTransport(Stream stream)
		{
			this.stream = stream;
		}

		/// <summary>Sequence number of the last packet read.</summary>
		internal uint LastReadSequence { get; private set; }

		/// <summary>
		/// Sends our identification line and returns the peer's (lines before it are skipped).
		/// </summary>
		internal string ExchangeVersions(string ours)
		{
			byte[] line = Encoding.ASCII.GetBytes(ours + "\r\n");
			stream.Write(line, 0, line.Length);
			stream.Flush();
			for (int lines = 0; lines < 50; lines++)
			{
				StringBuilder text = new StringBuilder();
				int b;
				while ((b = stream.ReadByte()) != '\n')
				{
					if (b < 0)
						throw new EndOfStreamException("Connection closed during version exchange");
					if (text.Length > 255)
						throw new SSHException("Identification line too long");
					text.Append((char)b);
				}
				string theirs = text.ToString().TrimEnd('\r');
				if (theirs.StartsWith("SSH-"))
				{
					if (!theirs.StartsWith("SSH-2.0-") && !theirs.StartsWith("SSH-1.99-"))
						throw new SSHException("Unsupported protocol version: " + theirs);
					return theirs;
				}
			}
			throw new SSHException("No SSH identification line");
		}

		/// <summary>
		/// Blocks writers of non-transport messages until the next NewKeys for output.
		/// </summary>
		internal void BeginExchange()
		{
			lock (writeLock)
				exchanging = true;
		}

		internal void SetOutputKeys(IBlockCipher cipher, KeyedHashBase mac, ISshCompressor compressor)
		{
			lock (writeLock)
			{
				outCipher = cipher;
				outMac = mac;
				outCompressor = compressor;
				exchanging = false;
				Monitor.PulseAll(writeLock);
			}
		}

		internal void SetInputKeys(IBlockCipher cipher, KeyedHashBase mac, ISshCompressor compressor)
		{
			inCipher = cipher;
			inMac = mac;
			inCompressor = compressor;
		}

		private static int BlockSizeOf(IBlockCipher cipher)
		{
			return cipher == null ? 8 : Math.Max(8, cipher.BlockSize);
		}

		private void ReadFully(byte[] buffer, int offset, int count)
		{
			while (count > 0)
			{
				int n = stream.Read(buffer, offset, count);
				if (n <= 0)
					throw new EndOfStreamException("Connection closed by peer");
				offset += n;
				count -= n;
			}
		}

		private static byte[] ComputeMac(KeyedHashBase mac, uint sequence, byte[] packet)
		{
			mac.Reset();
			byte[] seq = { (byte)(sequence >> 24), (byte)(sequence >> 16), (byte)(sequence >> 8), (byte)sequence };
			mac.Update(seq, 0, 4);
			return mac.TransformFinalBlock(packet, 0, packet.Length);
		}

		/// <summary>
		/// Reads one packet and returns its payload (decrypted, checked and decompressed).
		/// </summary>
		internal byte[] ReadPacket()
		{
			int blockSize = BlockSizeOf(inCipher);
			byte[] first = new byte[blockSize];
			ReadFully(first, 0, blockSize);
			if (inCipher != null)
			{
				byte[] plain = new byte[blockSize];
				inCipher.DecryptBlock(first, 0, blockSize, plain, 0);
				first = plain;
			}
			int length = (first[0] << 24) | (first[1] << 16) | (first[2] << 8) | first[3];
			if (length < 5 || length > MaxPacket || (length + 4) % blockSize != 0)
				throw new SSHException("Invalid packet length " + length);
			byte[] packet = new byte[length + 4];
			Array.Copy(first, packet, blockSize);
			int rest = packet.Length - blockSize;
			if (rest > 0)
			{
				ReadFully(packet, blockSize, rest);
				if (inCipher != null)
				{
					byte[] plain = new byte[rest];
					inCipher.DecryptBlock(packet, blockSize, rest, plain, 0);
					Array.Copy(plain, 0, packet, blockSize, rest);
				}
			}
			if (inMac != null)
			{
				byte[] received = new byte[inMac.Size];
				ReadFully(received, 0, received.Length);
				byte[] expected = ComputeMac(inMac, inSequence, packet);
				int diff = 0;
				for (int i = 0; i < received.Length; i++)
					diff |= received[i] ^ expected[i];
				if (diff != 0)
					throw new SSHException("MAC error");
			}
			LastReadSequence = inSequence++;
			int padding = packet[4];
			if (padding < 4 || padding > length - 1)
				throw new SSHException("Invalid padding length " + padding);
			byte[] payload = new byte[length - 1 - padding];
			Array.Copy(packet, 5, payload, 0, payload.Length);
			if (inCompressor != null)
				payload = inCompressor.Decompress(payload);
			if (payload.Length == 0)
				throw new SSHException("Empty packet");
			return payload;
		}

		/// <summary>
		/// Writes one packet. Messages above the transport layer (type 50 and up) wait while a key
		/// exchange is running.
		/// </summary>
		internal void WritePacket(byte[] payload)
		{
			lock (writeLock)
			{
				while (exchanging && payload[0] >= 50)
					Monitor.Wait(writeLock);
				if (outCompressor != null)
					payload = outCompressor.Compress(payload);
				int blockSize = BlockSizeOf(outCipher);
				int padding = blockSize - (5 + payload.Length) % blockSize;
				if (padding < 4)
					padding += blockSize;
				int length = 1 + payload.Length + padding;
				byte[] packet = new byte[4 + length];
				packet[0] = (byte)(length >> 24);
				packet[1] = (byte)(length >> 16);
				packet[2] = (byte)(length >> 8);
				packet[3] = (byte)length;
				packet[4] = (byte)padding;
				Array.Copy(payload, 0, packet, 5, payload.Length);
				byte[] pad = new byte[padding];
				random.GetBytes(pad);
				Array.Copy(pad, 0, packet, 5 + payload.Length, padding);
				byte[] mac = outMac != null ? ComputeMac(outMac, outSequence, packet) : null;
				if (outCipher != null)
				{
					byte[] encrypted = new byte[packet.Length];
					outCipher.EncryptBlock(packet, 0, packet.Length, encrypted, 0);
					packet = encrypted;
				}
				stream.Write(packet, 0, packet.Length);
				if (mac != null)
					stream.Write(mac, 0, mac.Length);
				stream.Flush();
				outSequence++;
			}
		}
	}

	/// <summary>
	/// Algorithm names, Diffie-Hellman groups, the exchange hash and key derivation.
	/// </summary>
	internal static class SshKex
	{
		// RFC 2409 section 6.2 (group 2, 1024 bits), RFC 3526 sections 3 and 5 (2048 and 4096 bits)
		private const string Prime1024 =
			"FFFFFFFFFFFFFFFFC90FDAA22168C234C4C6628B80DC1CD129024E088A67CC74020BBEA63B139B22514A08798E3404DD" +
			"EF9519B3CD3A431B302B0A6DF25F14374FE1356D6D51C245E485B576625E7EC6F44C42E9A637ED6B0BFF5CB6F406B7ED" +
			"EE386BFB5A899FA5AE9F24117C4B1FE649286651ECE65381FFFFFFFFFFFFFFFF";
		private const string Prime2048 =
			"FFFFFFFFFFFFFFFFC90FDAA22168C234C4C6628B80DC1CD129024E088A67CC74020BBEA63B139B22514A08798E3404DD" +
			"EF9519B3CD3A431B302B0A6DF25F14374FE1356D6D51C245E485B576625E7EC6F44C42E9A637ED6B0BFF5CB6F406B7ED" +
			"EE386BFB5A899FA5AE9F24117C4B1FE649286651ECE45B3DC2007CB8A163BF0598DA48361C55D39A69163FA8FD24CF5F" +
			"83655D23DCA3AD961C62F356208552BB9ED529077096966D670C354E4ABC9804F1746C08CA18217C32905E462E36CE3B" +
			"E39E772C180E86039B2783A2EC07A28FB5C55DF06F4C52C9DE2BCBF6955817183995497CEA956AE515D2261898FA0510" +
			"15728E5A8AACAA68FFFFFFFFFFFFFFFF";
		private const string Prime4096 =
			"FFFFFFFFFFFFFFFFC90FDAA22168C234C4C6628B80DC1CD129024E088A67CC74020BBEA63B139B22514A08798E3404DD" +
			"EF9519B3CD3A431B302B0A6DF25F14374FE1356D6D51C245E485B576625E7EC6F44C42E9A637ED6B0BFF5CB6F406B7ED" +
			"EE386BFB5A899FA5AE9F24117C4B1FE649286651ECE45B3DC2007CB8A163BF0598DA48361C55D39A69163FA8FD24CF5F" +
			"83655D23DCA3AD961C62F356208552BB9ED529077096966D670C354E4ABC9804F1746C08CA18217C32905E462E36CE3B" +
			"E39E772C180E86039B2783A2EC07A28FB5C55DF06F4C52C9DE2BCBF6955817183995497CEA956AE515D2261898FA0510" +
			"15728E5A8AAAC42DAD33170D04507A33A85521ABDF1CBA64ECFB850458DBEF0A8AEA71575D060C7DB3970F85A6E1E4C7" +
			"ABF5AE8CDB0933D71E8C94E04A25619DCEE3D2261AD2EE6BF12FFA06D98A0864D87602733EC86A64521F2B18177B200C" +
			"BBE117577A615D6C770988C0BAD946E208E24FA074E5AB3143DB5BFCE0FD108E4B82D120A92108011A723C12A787E6D7" +
			"88719A10BDBA5B2699C327186AF4E23C1A946834B6150BDA2583E9CA2AD44CE8DBBBC2DB04DE8EF92E8EFC141FBECAA6" +
			"287C59474E6BC05D99B2964FA090C3A2233BA186515BE7ED1F612970CEE2D7AFB81BDD762170481CD0069127D5B05AA9" +
			"93B4EA988D8FDDC186FFB7DC90A6C08F4DF435C934063199FFFFFFFFFFFFFFFF";

		internal static readonly EnterpriseDT.Util.BigInteger Group1 = FromHex(Prime1024);
		internal static readonly EnterpriseDT.Util.BigInteger Group14 = FromHex(Prime2048);
		internal static readonly EnterpriseDT.Util.BigInteger Group16 = FromHex(Prime4096);
		internal static readonly EnterpriseDT.Util.BigInteger Generator = new EnterpriseDT.Util.BigInteger(2L);

		private static EnterpriseDT.Util.BigInteger FromHex(string hex)
		{
			return new EnterpriseDT.Util.BigInteger(Codecs.KeyEncoding.FromHexString(hex));
		}

		internal static string Name(KeyExchangeMethod method)
		{
			switch (method)
			{
				case KeyExchangeMethod.DiffieHellmanGroup1Sha1: return "diffie-hellman-group1-sha1";
				case KeyExchangeMethod.DiffieHellmanGroup14Sha1: return "diffie-hellman-group14-sha1";
				case KeyExchangeMethod.DiffieHellmanGroupExchangeSha1: return "diffie-hellman-group-exchange-sha1";
				default: return "diffie-hellman-group-exchange-sha256";
			}
		}

		internal static string Name(CipherAlgorithm cipher)
		{
			switch (cipher)
			{
				case CipherAlgorithm.TripleDES: return "3des-cbc";
				case CipherAlgorithm.Blowfish: return "blowfish-cbc";
				case CipherAlgorithm.AES128: return "aes128-cbc";
				case CipherAlgorithm.AES192: return "aes192-cbc";
				case CipherAlgorithm.AES256: return "aes256-cbc";
				case CipherAlgorithm.AES_CTR_128: return "aes128-ctr";
				case CipherAlgorithm.AES_CTR_192: return "aes192-ctr";
				default: return "aes256-ctr";
			}
		}

		internal static string Name(MACAlgorithm mac)
		{
			switch (mac)
			{
				case MACAlgorithm.HMAC_MD5: return "hmac-md5";
				case MACAlgorithm.HMAC_MD5_96: return "hmac-md5-96";
				case MACAlgorithm.HMAC_SHA1: return "hmac-sha1";
				case MACAlgorithm.HMAC_SHA1_96: return "hmac-sha1-96";
				case MACAlgorithm.HMAC_SHA2_256: return "hmac-sha2-256";
				default: return "hmac-sha2-512";
			}
		}

		/// <summary>Key and IV lengths in bytes.</summary>
		internal static int KeyLength(CipherAlgorithm cipher)
		{
			switch (cipher)
			{
				case CipherAlgorithm.TripleDES: return 24;
				case CipherAlgorithm.Blowfish: return 16;
				case CipherAlgorithm.AES128: case CipherAlgorithm.AES_CTR_128: return 16;
				case CipherAlgorithm.AES192: case CipherAlgorithm.AES_CTR_192: return 24;
				default: return 32;
			}
		}

		internal static int IVLength(CipherAlgorithm cipher)
		{
			return cipher == CipherAlgorithm.TripleDES || cipher == CipherAlgorithm.Blowfish ? 8 : 16;
		}

		internal static int MacKeyLength(MACAlgorithm mac)
		{
			switch (mac)
			{
				case MACAlgorithm.HMAC_MD5: case MACAlgorithm.HMAC_MD5_96: return 16;
				case MACAlgorithm.HMAC_SHA1: case MACAlgorithm.HMAC_SHA1_96: return 20;
				case MACAlgorithm.HMAC_SHA2_256: return 32;
				default: return 64;
			}
		}

		internal static IBlockCipher CreateCipher(CipherAlgorithm cipher, byte[] key, byte[] iv)
		{
			if (cipher == CipherAlgorithm.Blowfish)
				return new Ssh.CipherAdapters.SshCipherAdapter(key, iv);
			return CipherFactory.CreateCipher(cipher, key, iv);
		}

		internal static KeyedHashBase CreateMac(MACAlgorithm mac, byte[] key)
		{
			switch (mac)
			{
				case MACAlgorithm.HMAC_MD5: return new Ssh.Mac.HmacMd5.HmacMd5Digest(key);
				case MACAlgorithm.HMAC_MD5_96: return new Ssh.Mac.TruncatedHmacMd5.TruncatedHmacMd5Digest(key);
				case MACAlgorithm.HMAC_SHA1: return new Ssh.Mac.HmacSha1.HmacSha1Digest(key);
				case MACAlgorithm.HMAC_SHA1_96: return new Ssh.Mac.TruncatedHmacSha1.TruncatedHmacSha1Digest(key);
				case MACAlgorithm.HMAC_SHA2_256: return new Ssh.Mac.HmacSha256.HmacSha256Digest(key);
				default: return new Ssh.Mac.HmacSha512.HmacSha512Digest(key);
			}
		}

		internal static bool UsesSha256(KeyExchangeMethod method)
		{
			return method == KeyExchangeMethod.DiffieHellmanGroupExchangeSha256;
		}

		internal static byte[] Hash(bool sha256, byte[] data)
		{
			using (HashAlgorithm hash = sha256 ? (HashAlgorithm)SHA256.Create() : SHA1.Create())
				return hash.ComputeHash(data);
		}

		/// <summary>
		/// A random private exponent x with 1 &lt; x, of twice the hash strength, and e = g^x mod p.
		/// </summary>
		internal static EnterpriseDT.Util.BigInteger NewPrivateExponent()
		{
			byte[] bytes = new byte[64];
			using (RandomNumberGenerator random = RandomNumberGenerator.Create())
				random.GetBytes(bytes);
			bytes[0] |= 0x40;
			return new EnterpriseDT.Util.BigInteger(bytes);
		}

		/// <summary>
		/// Key material for one use (letter 'A'..'F'): HASH(K || H || letter || session_id),
		/// extended by HASH(K || H || so far) to the length needed.
		/// </summary>
		internal static byte[] DeriveKey(bool sha256, EnterpriseDT.Util.BigInteger k, byte[] h, char letter, byte[] sessionId, int length)
		{
			SshPacketBuilder first = new SshPacketBuilder();
			first.Write(k);
			first.WriteBytes(h);
			first.WriteByte((byte)letter);
			first.WriteBytes(sessionId);
			byte[] key = Hash(sha256, first.ToByteArray());
			while (key.Length < length)
			{
				SshPacketBuilder more = new SshPacketBuilder();
				more.Write(k);
				more.WriteBytes(h);
				more.WriteBytes(key);
				byte[] next = Hash(sha256, more.ToByteArray());
				byte[] longer = new byte[key.Length + next.Length];
				Array.Copy(key, longer, key.Length);
				Array.Copy(next, 0, longer, key.Length, next.Length);
				key = longer;
			}
			if (key.Length > length)
			{
				byte[] shorter = new byte[length];
				Array.Copy(key, shorter, length);
				key = shorter;
			}
			return key;
		}
	}
}
