using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;

namespace PemWriting {
	/// <summary>Create PEM stream.</summary>
	internal class PemKeyWriter : PemCore.PemKeyBase {
		
		// Methods ---------------------------------------------------
		/// <summary>Constructor.
		/// </summary>
		public PemKeyWriter() {
		}
		
		/// <summary>Write to stream in PEM format.</summary>
		public void WritePem(StreamWriter sw) {
			sw.WriteLine("-----BEGIN " + Label + "-----");
			
			/* each element */
			if(Headers.Count>0) {
				string val;
				int seekPos;
				foreach(string key in Headers.Keys) {
					val = Headers[key];
					sw.Write(key + ": ");
					
					if(key.Length+val.Length+2>64) {
						seekPos = Math.Max(64-key.Length-2, 0);
						sw.WriteLine(val.Substring(0, seekPos)+"\\");
						while(seekPos<val.Length) {
							if(seekPos+64>=val.Length) {
								sw.WriteLine(val.Substring(seekPos));
							} else {
								sw.WriteLine(val.Substring(seekPos, 64)+"\\");
							}
							seekPos+=64;
						}
					} else {
						sw.WriteLine(val);
					}
				}
				sw.WriteLine();
			}
			
			/* data */
			string encoded = System.Text.Encoding.ASCII.GetString(Codecs.Base64Codec.Encode(KeyData));

			int cnt = 0;
			int remaining = encoded.Length;
			while(remaining>64) {
				sw.Write(encoded.Substring(cnt, 64));
				sw.Write("\n");
				cnt += 64;
				remaining -= 64;
			}
			sw.Write(encoded.Substring(cnt));
			sw.Write("\n");

			sw.WriteLine("-----END " + Label + "-----");
		}
		/// <summary>Set the specified key and create PEM data</summary>
		public void EncryptKey(byte[] key, string passphrase) {
			if(passphrase==null || passphrase == "") {
				//create PEM data without passphrase.
				SetKeyData(key);
				return;
			}

			//Proc-Type
			RandomNumberGenerator r = RandomNumberGenerator.Create();
			byte[] salt = new byte[8];
			r.GetBytes(salt);
			
			StringBuilder sb = new StringBuilder();
			for (int i1 = 0; i1 < salt.Length; i1++) {
				sb.Append(HexDigits[(salt[i1] & 0xf0) >> 4]);
				sb.Append(HexDigits[salt[i1] & 0x0f]);
			}
			
			Headers.Add("Proc-Type", "4,ENCRYPTED");
			Headers.Add("DEK-Info", "DES-EDE3-CBC," + sb);
			
			byte[] deckey = DeriveKey(passphrase, "DES-EDE3-CBC", salt, 24);
			TripleDES cipher = TripleDES.Create();
			cipher.Key = deckey;
			cipher.IV = salt;
			using(MemoryStream ms = new MemoryStream()) {
				using(CryptoStream cs = new CryptoStream(ms, cipher.CreateEncryptor(), CryptoStreamMode.Write)) {
					cs.Write(key, 0, key.Length);
					cs.Close();

					//private key
					SetKeyData(ms.ToArray());
				
					ms.Close();
				}
			}
		}
	}
}
