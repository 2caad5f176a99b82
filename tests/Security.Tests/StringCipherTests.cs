/*
 * Checks that ConfigDataSet encrypts strings with the password of its AdminConnection. A value
 * survives a round trip through Encrypt and Decrypt, and SecretCodec.StringCipher can also open it
 * given only that password. Decrypting under a different password fails, and replacing
 * AdminConnection re-encrypts the passwords stored in the User table.
 */
using System;
using System.Security.Cryptography;
using EnterpriseDT.Net.Ftp;
using EnterpriseDT.Net.FtpServer.Config;
using Xunit;

namespace Security.Tests
{
    public class StringCipherTests
    {
        [Fact]
        public void ConfigDataSetEncryptsWithTheAdminPasswordAndDecryptsBack()
        {
            ConfigDataSet config = new ConfigDataSet();
            config.AdminConnection = new SecureFTPConnection { Password = "first admin password" };

            byte[] encrypted = config.Encrypt("user secret");

            Assert.Equal("user secret", config.Decrypt(encrypted));
            // This shows that the password text alone is enough to open the bytes, with no state
            // from this ConfigDataSet instance.
            Assert.Equal("user secret", SecretCodec.StringCipher.DecryptToString(encrypted, "first admin password"));
        }

        [Fact]
        public void AnotherAdminPasswordFailsToDecrypt()
        {
            ConfigDataSet config = new ConfigDataSet();
            config.AdminConnection = new SecureFTPConnection { Password = "first admin password" };
            byte[] encrypted = config.Encrypt("user secret");

            config.AdminConnection = new SecureFTPConnection { Password = "second admin password" };

            // With no User rows, the byte array is held only by the test and stays under the first
            // password. Decrypting it under the second password must therefore throw a
            // CryptographicException or a derived type.
            Assert.ThrowsAny<CryptographicException>(() => config.Decrypt(encrypted));
        }

        [Fact]
        public void ChangingTheAdminPasswordReEncryptsStoredUserPasswords()
        {
            ConfigDataSet config = new ConfigDataSet();
            // Constraints are switched off so that a row with only UserID and PasswordEncrypted
            // set can be added without other column rules failing.
            config.EnforceConstraints = false;
            config.AdminConnection = new SecureFTPConnection { Password = "first admin password" };
            ConfigDataSet.UserRow user = config.User.NewUserRow();
            user.UserID = Guid.NewGuid();
            user.PasswordEncrypted = config.Encrypt("user secret");
            config.User.Rows.Add(user);

            // Assigning the new connection is the only step between the two asserts. Any change to
            // the row's bytes must therefore come from this setter.
            config.AdminConnection = new SecureFTPConnection { Password = "second admin password" };

            Assert.Equal("user secret", config.Decrypt(user.PasswordEncrypted));
            // This proves the stored bytes were rewritten under the second password, not merely
            // decrypted through a cached key.
            Assert.Equal("user secret", SecretCodec.StringCipher.DecryptToString(user.PasswordEncrypted, "second admin password"));
        }

        [Fact]
        public void PlainStoredValueFailsToDecrypt()
        {
            // DecryptString is given text that was never encrypted, and it is expected to throw
            // rather than return it unchanged.
            Assert.ThrowsAny<Exception>(() => SecretCodec.StringCipher.DecryptString("plain password"));
        }
    }
}
