namespace EnterpriseDT.Net.FtpServer.Core
{
	using System;
	using System.Security.Cryptography;
	using System.Text;

	/// <summary>
	/// Password hashes as stored in User.PasswordHash and LoadedUserInfo.PasswordHash:
	/// lower-case hex of SHA-256 over UTF-8 (salt + password); a null salt counts as empty.
	/// </summary>
	public class PasswordHasher
	{
		public static string HashToString(string salt, string password)
		{
			if (password == null)
				return null;
			using (SHA256 sha = SHA256.Create())
			{
				byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes((salt ?? "") + password));
				StringBuilder text = new StringBuilder(hash.Length * 2);
				foreach (byte b in hash)
					text.Append(b.ToString("x2"));
				return text.ToString();
			}
		}

		public static bool Verify(string hash, string salt, string password)
		{
			if (hash == null || password == null)
				return false;
			return string.Equals(hash, HashToString(salt, password), StringComparison.OrdinalIgnoreCase);
		}
	}
}
