using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace SecretCodec
{
	/// <summary>
	/// Encrypts and decrypts the secrets the server keeps in its configuration
	/// (stored user passwords, certificate passwords, cluster connection details).
	/// </summary>
	/// <remarks>
	/// Layout of an encrypted value: salt (16) | IV (16) | AES-256-CBC cipher text | HMAC-SHA256 (32).
	/// The AES and HMAC keys are derived from the password and salt with PBKDF2.
	/// A value that was not produced this way, or with another password, throws a
	/// <see cref="CryptographicException"/> (or <see cref="FormatException"/> for a string
	/// that is not Base64); callers that also accept plain stored values catch these.
	/// </remarks>
	internal static class StringCipher
	{
		private const int SaltLength = 16;
		private const int IvLength = 16;
		private const int KeyLength = 32;
		private const int MacLength = 32;
		private const int Iterations = 10000;

		/// <summary>
		/// Key for values stored without an admin password (certificate passwords, connection info).
		/// </summary>
		private const string StoredValueKey = "StoredValueKey.v1";

		/// <summary>
		/// Encrypts the given plain text with the given password.
		/// </summary>
		public static byte[] EncryptWithPassword(string plainText, string password)
		{
			if (plainText == null)
				throw new ArgumentNullException("plainText");
			if (password == null)
				throw new ArgumentNullException("password");

			byte[] salt = new byte[SaltLength];
			byte[] iv = new byte[IvLength];
			using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
			{
				rng.GetBytes(salt);
				rng.GetBytes(iv);
			}

			byte[] encKey, macKey;
			DeriveKeys(password, salt, out encKey, out macKey);

			byte[] cipherText;
			using (Aes aes = Aes.Create())
			{
				aes.Mode = CipherMode.CBC;
				aes.Padding = PaddingMode.PKCS7;
				using (ICryptoTransform encryptor = aes.CreateEncryptor(encKey, iv))
				{
					byte[] plainBytes = Encoding.UTF8.GetBytes(plainText);
					cipherText = encryptor.TransformFinalBlock(plainBytes, 0, plainBytes.Length);
				}
			}

			byte[] result = new byte[SaltLength + IvLength + cipherText.Length + MacLength];
			Buffer.BlockCopy(salt, 0, result, 0, SaltLength);
			Buffer.BlockCopy(iv, 0, result, SaltLength, IvLength);
			Buffer.BlockCopy(cipherText, 0, result, SaltLength + IvLength, cipherText.Length);
			byte[] mac = ComputeMac(macKey, result, SaltLength + IvLength + cipherText.Length);
			Buffer.BlockCopy(mac, 0, result, result.Length - MacLength, MacLength);
			return result;
		}

		/// <summary>
		/// Decrypts bytes produced by <see cref="EncryptWithPassword"/> with the same password.
		/// </summary>
		/// <exception cref="CryptographicException">The bytes are malformed or the password is wrong.</exception>
		public static string DecryptToString(byte[] encryptedBytes, string password)
		{
			if (encryptedBytes == null)
				throw new ArgumentNullException("encryptedBytes");
			if (password == null)
				throw new ArgumentNullException("password");

			int cipherLength = encryptedBytes.Length - SaltLength - IvLength - MacLength;
			if (cipherLength <= 0 || cipherLength % 16 != 0)
				throw new CryptographicException("Encrypted value has an invalid length.");

			byte[] salt = new byte[SaltLength];
			byte[] iv = new byte[IvLength];
			Buffer.BlockCopy(encryptedBytes, 0, salt, 0, SaltLength);
			Buffer.BlockCopy(encryptedBytes, SaltLength, iv, 0, IvLength);

			byte[] encKey, macKey;
			DeriveKeys(password, salt, out encKey, out macKey);

			byte[] expectedMac = ComputeMac(macKey, encryptedBytes, SaltLength + IvLength + cipherLength);
			int diff = 0;
			for (int i = 0; i < MacLength; i++)
				diff |= expectedMac[i] ^ encryptedBytes[SaltLength + IvLength + cipherLength + i];
			if (diff != 0)
				throw new CryptographicException("Encrypted value could not be verified.");

			using (Aes aes = Aes.Create())
			{
				aes.Mode = CipherMode.CBC;
				aes.Padding = PaddingMode.PKCS7;
				using (ICryptoTransform decryptor = aes.CreateDecryptor(encKey, iv))
				{
					byte[] plainBytes = decryptor.TransformFinalBlock(encryptedBytes, SaltLength + IvLength, cipherLength);
					return Encoding.UTF8.GetString(plainBytes);
				}
			}
		}

		/// <summary>
		/// Decrypts a Base64 value stored without an admin password.
		/// </summary>
		/// <exception cref="FormatException">The value is not Base64.</exception>
		/// <exception cref="CryptographicException">The value is not an encrypted value.</exception>
		public static string DecryptString(string encryptedText)
		{
			if (encryptedText == null)
				throw new ArgumentNullException("encryptedText");
			return DecryptToString(Convert.FromBase64String(encryptedText), StoredValueKey);
		}

		private static void DeriveKeys(string password, byte[] salt, out byte[] encKey, out byte[] macKey)
		{
			using (Rfc2898DeriveBytes kdf = new Rfc2898DeriveBytes(password, salt, Iterations, HashAlgorithmName.SHA256))
			{
				encKey = kdf.GetBytes(KeyLength);
				macKey = kdf.GetBytes(KeyLength);
			}
		}

		private static byte[] ComputeMac(byte[] macKey, byte[] data, int count)
		{
			using (HMACSHA256 hmac = new HMACSHA256(macKey))
			{
				return hmac.ComputeHash(data, 0, count);
			}
		}
	}
}
