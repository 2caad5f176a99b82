/*
 * Builds a key pair from raw key bytes and a passphrase.
 */
using EnterpriseDT.Net.Ssh.Tallelio.PKI;
namespace KeyPairProviders
{
    internal interface IKeyPairProvider
    {
        KeyPair GetKeyPair(byte[] keyData, string passphrase);
    }
}
