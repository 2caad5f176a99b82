/*
 * Declares the callback that receives a client socket, the remote certificate, its chain, event
 * info and the certificate status.
 */
using ClientSockets;
using CertificateChains;
using CertificateEvents;
using EnterpriseDT.Mentalis.Security.Certificates;
namespace CertificateValidationCallbacks
{
    internal delegate void CertificateValidationCallback(ClientSocket socket, StoredCertificate remote, CertificateChain chain, CertificateEventInfo e, CertificateStatus certStat);
}
