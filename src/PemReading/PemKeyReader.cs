using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;
using EnterpriseDT.Net.Ftp.Ssh;
using EnterpriseDT.Net.Ssh.Tallelio.SSHC;

namespace PemReading {
	/// <summary>Read PEM stream.</summary>
	internal class PemKeyReader : PemCore.PemKeyBase {
		/// <summary>Reads the PEM data and decrypts it with the passphrase</summary>
		public PemKeyReader(byte[] data, string passphrase) {
			Passphrase = passphrase;
			StreamReader sr = new StreamReader(new MemoryStream(data));
			KeyData = ReadPem(sr);
			DecryptedKey = DecryptData(KeyData, passphrase);
		}

		/// <summary>header and analysis headers</summary>
		private byte[] ReadPem(StreamReader br) {
			string line = null;
			//skip lines before the BEGIN boundary
			int readLine = 0; //Using this to inform about progress in case of error
			while ((line = br.ReadLine()) != null) {
				readLine++;
				if (line.StartsWith("-----") && line.EndsWith("-----")) {
					if (line.StartsWith("-----BEGIN ")) {
						Label = line.Substring("-----BEGIN ".Length, (line.Length - "-----".Length) - "-----BEGIN ".Length);
						break;
					} else {
						throw new IOException("Invalid PEM boundary at line " + readLine + ": " + line);
					}
				}
			}

			//header
			while((line=br.ReadLine())!=null) {
				readLine++;
				int i2 = line.IndexOf(':');
				if(i2==-1) {
					break;
				}
				string s = line.Substring(0, i2).Trim();
				string s2;
				if(line.EndsWith("\\")) {
					s2 = line.Substring(i2+1, line.Length-1-(i2+1)).Trim();
					StringBuilder sb = new StringBuilder(s2);
					while((line=br.ReadLine())!=null) {
						readLine++;
						if(line.EndsWith("\\")) {
							sb.Append(' ').Append(line.Substring(0, line.Length - 1).Trim());
						} else {
							sb.Append(' ').Append(line.Trim());
							break;
						}
					}
					Headers.Add(s, sb.ToString());
				} else {
					s2 = line.Substring(i2+1).Trim();
					Headers.Add(s, s2);
				}
			}

			if(line == null) {
				throw new IOException("The key format is invalid! OpenSSH formatted keys must begin with -----BEGIN RSA or -----BEGIN DSA");
			}

			StringBuilder sb2 = new StringBuilder(line);

			//data
			while((line=br.ReadLine())!=null) {
				readLine++;
				if (line.StartsWith("-----") && line.EndsWith("-----")) {
					if (line.StartsWith("-----END " + Label)) {
						break;
					} else {
						throw new IOException("Invalid PEM end boundary at line " + readLine + ": " + line);
					}
				}
				sb2.Append(line);
			}
			return Codecs.Base64Codec.Decode(System.Text.Encoding.ASCII.GetBytes(sb2.ToString()));
		}
		/// <summary>decipher bytes by passphrase</summary>
		private byte[] DecryptData(byte[] data, string passphrase) {
			if (Headers.ContainsKey("DEK-Info")) {
				string dec_info = Headers["DEK-Info"];
				int period = dec_info.IndexOf(',');
				string algo = dec_info.Substring(0, period);

				CipherAlgorithm cipherType = CipherAlgorithm.TripleDES;
				int cipherKeyLength = 24;
				if("DES-EDE3-CBC" == algo) {
					cipherType = CipherAlgorithm.TripleDES;
				} else if("AES-128-CBC" == algo) {
					cipherType = CipherAlgorithm.AES128;
					cipherKeyLength = 16;
				} else if("AES-192-CBC" == algo) {
					cipherType = CipherAlgorithm.AES192;
					cipherKeyLength = 24;
				} else if("AES-256-CBC" == algo) {
					cipherType = CipherAlgorithm.AES256;
					cipherKeyLength = 32;
				} else {
					throw new SFTPException("Unsupported passphrase algorithm: " + algo);
				}

				string hex = dec_info.Substring(period+1);
				byte[] iv = Codecs.KeyEncoding.FromHexString(hex);
				byte[] salt = iv;
				if(iv.Length>8) {
					salt = new byte[8];
					Array.Copy(iv, 0, salt, 0, 8);
				}

				byte[] deckey = DeriveKey(passphrase, algo, salt, cipherKeyLength);
				BlockCipherTransforms.IBlockCipher cipher = BlockCipherTransforms.CipherFactory.CreateCipher(cipherType, deckey, iv);
				byte[] dec = new byte[data.Length];
				cipher.DecryptBlock(data, 0, data.Length, dec, 0);
				return dec;
			} else
				return data;
		}
	}
}
