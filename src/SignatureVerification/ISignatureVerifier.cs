/*
 * Checks a signature against a hash, returning no result value.
 */
namespace SignatureVerification
{
    internal interface ISignatureVerifier
    {
        void Verify(byte[] signature, byte[] hash);
    }
}
