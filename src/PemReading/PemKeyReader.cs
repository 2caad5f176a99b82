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
				int colon = line.IndexOf(':');
				if(colon==-1) {
					break;
				}
				string name = line.Substring(0, colon).Trim();
				string value;
				if(line.EndsWith("\\")) {
					value = line.Substring(colon+1, line.Length-1-(colon+1)).Trim();
					StringBuilder sb = new StringBuilder(value);
					while((line=br.ReadLine())!=null) {
						readLine++;
						if(line.EndsWith("\\")) {
							sb.Append(' ').Append(line.Substring(0, line.Length - 1).Trim());
						} else {
							sb.Append(' ').Append(line.Trim());
							break;
						}
					}
					Headers.Add(name, sb.ToString());
				} else {
					value = line.Substring(colon+1).Trim();
					Headers.Add(name, value);
				}
			}

			if(line == null) {
				throw new IOException("The key format is invalid! OpenSSH formatted keys must begin with -----BEGIN RSA or -----BEGIN DSA");
			}

			StringBuilder body = new StringBuilder(line);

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
				body.Append(line);
			}
			return Codecs.Base64Codec.Decode(System.Text.Encoding.ASCII.GetBytes(body.ToString()));
		}
		/// <summary>decipher bytes by passphrase</summary>
		private byte[] DecryptData(byte[] data, string passphrase) {
			if (Headers.ContainsKey("DEK-Info")) {
				string dekInfo = Headers["DEK-Info"];
				int comma = dekInfo.IndexOf(',');
				string algo = dekInfo.Substring(0, comma);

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

				string hex = dekInfo.Substring(comma+1);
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
