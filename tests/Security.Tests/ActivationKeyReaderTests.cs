/*
 * Every key tried here must be refused: null, empty, non-hex text, a short hex string, and twenty
 * seeded 128-byte hex strings, each checked against both hex keys. AssertRefused is the shared
 * check. On a refused key, every query on the reader must report nothing decrypted, matched, valid
 * or trial, return null identity fields, and still give a non-empty error message.
 */
using System;
using System.Text;
using Licensing.Activation;
using Xunit;

namespace Security.Tests
{
    // Only keys that must be refused: the real embedded keys from ConfigStore, no valid activation key.
    public class ActivationKeyReaderTests
    {
        private const string FirstKey =
            "0011010001040097BEC4C3BF19A537AFFFA37FCB881A3AA6DF99F12A6068F87199463CBE7414BDA33E49266C485F613510AE63CF735295D9B2513AD29D3419FEF76D0BA7F97E97152218DA5A4050B780894F1BED760FE5327CC27A8A0EB55089D94FD8A9E3BA248FEBCB39218BBD5FCFD07425E4EF1B5DC169F1AFBDD831769C8E86D45F99B6E7";

        private const string SecondKey =
            "0011010001040081FC3EFE8095FB65477D474EBF3B51C44D681E179104861ABD99A98947B8D1059681239E88E7BACB9A2F27F0CF1B179F18214674CCF734860303EA0904FA14CB6D0652EF1031BF25A8F2BBD59C0653E4CB7BD745B0AAFA5AC734CBAAC919263D9F5027C0206D184F6AEF5574A593DC0F0820C28B7F55FFEE76C3F47498311F17";

        /// <summary>
        /// A fixed seed makes each call give the same bytes every run, so a failing key can be
        /// rebuilt. The output has two uppercase hex digits per byte, so 128 bytes give a
        /// 256-character string.
        /// </summary>
        private static string RandomHex(int bytes, int seed)
        {
            var random = new Random(seed);
            var data = new byte[bytes];
            random.NextBytes(data);
            // even seeds stay below either modulus, so the RSA operation itself is run
            if (seed % 2 == 0)
            {
                // Only the top bit of the first byte is cleared, so 0xC5 becomes 0x45 and the
                // other bytes keep their random values.
                data[0] &= 0x7F;
            }
            var sb = new StringBuilder();
            foreach (byte b in data)
            {
                sb.Append(b.ToString("X2"));
            }
            return sb.ToString();
        }

        private static void AssertRefused(string activationKey)
        {
            foreach (string hexKey in new[] { FirstKey, SecondKey })
            {
                var reader = new ActivationKeyReader(hexKey, activationKey, "1-2-3");
                Assert.False(reader.IsDecrypted());
                Assert.False(reader.IsMachineMatched());
                Assert.False(reader.IsValid());
                Assert.False(reader.IsTrial());
                Assert.Null(reader.GetMachineId());
                Assert.Null(reader.GetOwnerName());
                // Refusal must still carry an error message, even when the key is null or empty.
                Assert.False(string.IsNullOrEmpty(reader.GetErrorMessage()));
            }
        }

        [Fact]
        public void MissingKeyIsNotValid()
        {
            AssertRefused(null);
            AssertRefused("");
        }

        [Fact]
        public void GarbageKeyIsNotValid()
        {
            AssertRefused("not an activation key");
            AssertRefused("0123");
        }

        [Fact]
        public void RandomKeyOfTheModulusLengthIsNotValid()
        {
            // Seeds 1 to 20 alternate odd and even, so ten keys keep the random top bit of their
            // first byte and ten have it cleared.
            for (int seed = 1; seed <= 20; seed++)
            {
                AssertRefused(RandomHex(128, seed));
            }
        }
    }
}
