/*
 * Flags enum of key-usage bits, each a distinct power of two, so DigitalSignature |
 * KeyEncipherment gives 160.
 */
using System;

namespace EnterpriseDT.Mentalis.Security.Certificates
{
    [Flags]
    internal enum KeyUsage
    {
        DataEncipherment = 16,
        DigitalSignature = 128,
        KeyAgreement = 8,
        KeyCertSign = 4,
        KeyEncipherment = 32,
        NonRepudiation = 64,
        CrlSign = 2
    }
}
