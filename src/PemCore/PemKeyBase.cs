using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;

namespace PemCore {
	/// <summary>PEM Header.</summary>
	internal class PemKeyBase {
		/// <summary>PEM content type</summary>
		protected string Label;
		/// <summary>Pass phrase</summary>
		protected string Passphrase;
		/// <summary>headers</summary>
		protected Dictionary<string, string> Headers;
		/// <summary>content data</summary>
		protected byte[] KeyData;
		/// <summary>decrypted content data</summary>
		protected byte[] DecryptedKey;
		/// <summary>Hex digits</summary>
		protected static char[] HexDigits = "0123456789ABCDEF".ToCharArray();

		/// <summary>Constructor.
		/// </summary>
		public PemKeyBase() {
			Headers = new Dictionary<string, string>();
		}
		/// <summary>Type</summary>
		public string GetLabel() {
			return Label;
		}
		/// <summary>Type</summary>
		public void SetLabel(string label) {
			Label = label;
		}
		/// <summary>content data</summary>
		public byte[] GetKeyData() {
			return KeyData;
		}
		/// <summary>content data</summary>
		public void SetKeyData(byte[] data) {
			KeyData = data;
		}
		/// <summary>decrypted content data</summary>
		public byte[] GetDecryptedKey() {
			return DecryptedKey;
		}

		/// <summary>Derive the cipher key of the given length from a pass phrase.</summary>
		protected byte[] DeriveKey(string part1, string part2, byte[] salt, int cipherKeyLength) {
			byte[] protectBytes = Encoding.ASCII.GetBytes(part1 );

			byte[] cipherKey = new byte[cipherKeyLength];
			int hashLength = (int)((uint)cipherKeyLength & 0xfffffff0) + ((((uint)cipherKeyLength & 0x0000000f) != 0) ? 16: 0);
			byte[] hash = new byte[hashLength];

			MD5CryptoServiceProvider md5csp = new MD5CryptoServiceProvider();
			CryptoStream cs = new CryptoStream(Stream.Null, md5csp, CryptoStreamMode.Write);
			int hashPosition = 0;
			while(hashPosition + 16 <= hash.Length) {
				//md5 for this 16 byte block
				cs.Write(protectBytes, 0, protectBytes.Length);
				cs.Write(salt, 0, salt.Length);
				cs.FlushFinalBlock();
				cs.Close();
				byte[] blockHash = md5csp.Hash;

				//copy them in 'hash'
				Array.Copy(blockHash, 0, hash, hashPosition, blockHash.Length);
				hashPosition += blockHash.Length;

				//do again
				md5csp = new MD5CryptoServiceProvider();
				cs = new CryptoStream(Stream.Null, md5csp, CryptoStreamMode.Write);
				cs.Write(blockHash, 0, blockHash.Length);
			}
			Array.Copy(hash, 0, cipherKey, 0, cipherKey.Length);

			if(part2 == "DES-EDE3-CBC") {
				setOddParity(cipherKey);
			}

			return cipherKey;
		}

		/// <summary>Set the odd parity for 3DES key</summary>
		protected void setOddParity(byte[] data) {
			int val;
			for (int i1 = 0; i1 < data.Length; i1++) {
				val = data[i1];
				data[i1] = 		  (byte)((val & 0xfe) | 
					      (((val >> 1) ^ (val >> 2) ^ (val >> 3) ^ (val >> 4) ^ 
					        (val >> 5) ^ (val >> 6) ^ (val >> 7)) & 0x01));
			}
		}
	}
}
