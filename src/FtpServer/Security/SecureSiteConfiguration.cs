/*
 * Keeps a cached server certificate for a site, loaded from the certificate data in the site row
 * and kept in step with that row. GetServerCertificate holds a lock on the row while it works: it
 * loads when nothing is cached, drops the cache when the row's certificate is cleared, and reloads
 * when the Fingerprint of the row data differs from the one recorded at the last successful load.
 * LoadCertificate opens the store and keeps the first certificate that has a private key; on
 * failure it logs and leaves nothing cached.
 */
using System;

using EnterpriseDT.Net.FtpServer.Config;
using EnterpriseDT.Util.Security;
using EnterpriseDT.Util.Debug;
using ProtocolSettings;
using SecretCodec;
using EnterpriseDT.Mentalis.Security.Certificates;

namespace FtpServer.Security
{
	/// <summary>
	/// Site configuration that serves a single server certificate.
	/// </summary>
	internal class SecureSiteConfiguration : ProtocolConfiguration
	{
		private Logger log = Logger.GetLogger("SecureConfiguration");
		protected StoredCertificate serverCertificate;
		/// <summary>
		/// Set only together with serverCertificate after a successful load, and cleared with it at
		/// the start of each load.
		/// </summary>
		protected Fingerprint loadedCertificateId;

		/// <summary>
		/// Creates the secure site configuration.
		/// </summary>
		/// <param name="siteRow">the site row</param>
		internal SecureSiteConfiguration(ConfigDataSet.SiteRow siteRow)
			: base(siteRow)
		{
		}

		/// <summary>
		/// Gets the server certificate, reloading it if it has changed.
		/// </summary>
		/// <returns></returns>
		internal StoredCertificate GetServerCertificate()
		{
			lock (siteRow)
			{
				// A failed load leaves serverCertificate null, so each call made while the row has
				// certificate data tries the load again.
				if ((serverCertificate == null) && !siteRow.IsSSLCertificateNull())
					LoadCertificate();
				else if ((serverCertificate != null) && siteRow.IsSSLCertificateNull())
					serverCertificate = null; // cert been deleted
				else if ((serverCertificate != null) && !siteRow.IsSSLCertificateNull() &&
					!loadedCertificateId.Equals(new Fingerprint(siteRow.SSLCertificate)))
					LoadCertificate(); // cert been changed
				return serverCertificate;
			}
		}
		
		/// <summary>
		/// Takes no lock itself; GetServerCertificate calls it while holding the site row lock.
		/// </summary>
		internal void LoadCertificate()
		{
			if (siteRow.IsSSLCertificateNull())
				return;

			serverCertificate = null;
			loadedCertificateId = null;

			StoredCertificate cert = null;

			try
			{
				BasicCertificateStore store;

				if (siteRow.IsSSLCertificatePasswordNull())
					store = BasicCertificateStore.Load(siteRow.SSLCertificate, ProtocolConfiguration.GetDecodedValue(), true);
				else

				// Support unencrypted passwords or encrypted passwords
				try
				{
					// Tries the stored password as encrypted first; if decrypting or loading
					// throws, loads again with the stored value used as plain text.
					store = BasicCertificateStore.Load(siteRow.SSLCertificate, StringCipher.DecryptString(siteRow.SSLCertificatePassword), true);
				}
				catch (Exception)
				{
					store = BasicCertificateStore.Load(siteRow.SSLCertificate, siteRow.SSLCertificatePassword, true);
				}

				StoredCertificate[] allCerts = store.GetAllCertificates();

				log.Debug("{0} certificates", allCerts.Length);

				// The first certificate with a private key wins; for example, with three
				// certificates where only the second and third have keys, index 1 is used.
				for (int i = 0; i < allCerts.Length; i++)
				{
					if (allCerts[i].HasPrivateKey())
					{
						cert = allCerts[i];
						break;
					}
					else
						log.Debug("Cert[{0}]: no private key", i);
				}

				if (cert == null)
				{
					String msg = "Failed to load server certificate";
					log.Error(msg);
					return;
				}

				serverCertificate = cert;
				serverCertificate.AddStore(store);

				loadedCertificateId = new Fingerprint(siteRow.SSLCertificate);
			}
			catch (Exception e)
			{
				String msg = "Failed to load server certificate: " + e.Message;
				log.Error(msg);
			}
		}
	}
}
