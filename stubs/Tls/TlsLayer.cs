/*
 * Stand-in for the embedded third-party TLS/certificate library, which is not part of this source.
 * It holds only the types the site code names: the SecureProtocol versions (values equal to
 * System.Security.Authentication.SslProtocols, so they can be handed to SslStream), a server
 * certificate (StoredCertificate) over X509Certificate2, a PFX certificate store loaded with
 * X509Certificate2Collection.Import, a SHA-1 fingerprint of the stored certificate bytes, and the
 * settings the self-signed certificate generator reads (CertificateSettings), and the
 * parameter types of the accept and certificate-validation callbacks (no members: no caller
 * reads them yet). The TLS handshake itself
 * belongs to System.Net.Security.SslStream.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace EnterpriseDT.Mentalis.Security.Ssl
{
	/// <summary>SSL/TLS versions, oldest first; a set of them is or-ed.</summary>
	[Flags]
	public enum SecureProtocol
	{
		None = 0,
		Ssl2 = 12,
		Ssl3 = 48,
		Tls1 = 192,
		Tls11 = 768,
		Tls12 = 3072,
	}
}

namespace EnterpriseDT.Mentalis.Security.Certificates
{
	/// <summary>Validity period, CertCreateSelfSignCertificate flags and extensions of a new self-signed certificate.</summary>
	public class CertificateSettings
	{
		/// <summary>Valid from now for one year, no flags, no extensions.</summary>
		public CertificateSettings()
		{
			StartDate = DateTime.Now;
			EndDate = StartDate.AddYears(1);
			Extensions = new X509ExtensionCollection();
		}

		public DateTime StartDate { get; set; }

		public DateTime EndDate { get; set; }

		public X509ExtensionCollection Extensions { get; set; }

		/// <summary>No CertCreateSelfSignCertificate flags.</summary>
		public uint GetFlags()
		{
			return 0;
		}
	}

	/// <summary>A certificate, with the store it was loaded from.</summary>
	public class StoredCertificate
	{
		private readonly X509Certificate2 certificate;
		private readonly List<BasicCertificateStore> stores = new List<BasicCertificateStore>();

		public StoredCertificate(X509Certificate2 certificate)
		{
			this.certificate = certificate;
		}

		public X509Certificate2 Certificate
		{
			get { return certificate; }
		}

		public bool HasPrivateKey()
		{
			return certificate.HasPrivateKey;
		}

		public void AddStore(BasicCertificateStore store)
		{
			stores.Add(store);
		}
	}

	/// <summary>Certificates read from PKCS#12 (PFX) bytes.</summary>
	public class BasicCertificateStore
	{
		private readonly X509Certificate2Collection certificates;

		private BasicCertificateStore(X509Certificate2Collection certificates)
		{
			this.certificates = certificates;
		}

		/// <summary>Loads the PFX bytes with the password; exportable keeps the private keys exportable.</summary>
		public static BasicCertificateStore Load(byte[] pfx, string password, bool exportable)
		{
			X509Certificate2Collection certificates = new X509Certificate2Collection();
			X509KeyStorageFlags flags = X509KeyStorageFlags.MachineKeySet;
			if (exportable)
				flags |= X509KeyStorageFlags.Exportable;
			certificates.Import(pfx, password, flags);
			return new BasicCertificateStore(certificates);
		}

		public StoredCertificate[] GetAllCertificates()
		{
			StoredCertificate[] all = new StoredCertificate[certificates.Count];
			for (int i = 0; i < all.Length; i++)
				all[i] = new StoredCertificate(certificates[i]);
			return all;
		}
	}
}

namespace EnterpriseDT.Util.Security
{
	/// <summary>SHA-1 fingerprint of a byte array; equal when the digests are equal.</summary>
	public class Fingerprint
	{
		private readonly byte[] digest;

		public Fingerprint(byte[] data)
		{
			using (SHA1 sha1 = SHA1.Create())
				digest = sha1.ComputeHash(data);
		}

		public override bool Equals(object obj)
		{
			Fingerprint other = obj as Fingerprint;
			if (other == null || other.digest.Length != digest.Length)
				return false;
			for (int i = 0; i < digest.Length; i++)
				if (digest[i] != other.digest[i])
					return false;
			return true;
		}

		public override int GetHashCode()
		{
			return BitConverter.ToInt32(digest, 0);
		}
	}
}

namespace ClientSockets
{
	/// <summary>The accepted client socket a callback is about.</summary>
	internal class ClientSocket
	{
	}
}

namespace CertificateChains
{
	/// <summary>The certificate chain presented by the peer.</summary>
	internal class CertificateChain
	{
	}
}

namespace CertificateEvents
{
	/// <summary>Outcome of a certificate check.</summary>
	internal class CertificateEventInfo
	{
	}

	/// <summary>Status of a certificate check (the SslPolicyErrors of SslStream).</summary>
	internal enum CertificateStatus
	{
		ValidCertificate = 0,
		RemoteCertificateNotAvailable = 1,
		RemoteCertificateNameMismatch = 2,
		RemoteCertificateChainErrors = 4,
	}
}

namespace AcceptableSockets
{
	/// <summary>The listening socket that accepted a connection.</summary>
	internal class AcceptableSocket
	{
	}
}

namespace AcceptEvents
{
	/// <summary>Arguments of an accept callback.</summary>
	internal class AcceptEventArgs : EventArgs
	{
	}
}
