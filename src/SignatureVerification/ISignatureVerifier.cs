namespace SignatureVerification
{
    internal interface ISignatureVerifier
    {
        void Verify(byte[] data, byte[] signature);
    }
}
