using System;
using System.Text;

using EnterpriseDT.Util.Debug;
using EnterpriseDT.Net.FtpServer.Config;
using SecretCodec;

namespace ProtocolSettings {
	/// <summary>
	/// Wrapper class around the ProtocolConfiguration to blend in with
	/// exisitng constructs.
	/// </summary>
	internal class ProtocolConfiguration {
		#region Class variables.
		/// <summary>
		/// Reference to the logger for the site.
		/// </summary>
		private Logger log = Logger.GetLogger("ProtocolConfiguration");

		/// <summary>
		/// Protocol Configuration data row.
		/// </summary>
		protected ConfigDataSet.SiteRow siteRow;
		
		/// <summary>
		/// System encoding.
		/// </summary>
		private Encoding isoEncoding;
		#endregion
		#region Class functions.
		/// <summary>
		/// Initialize the wrapper around Site row.
		/// </summary>
		/// <param name="siteRow">The actual configuration row.</param>
		internal ProtocolConfiguration(ConfigDataSet.SiteRow siteRow) {
			this.siteRow = siteRow;
			
			try {
				isoEncoding = Encoding.GetEncoding("ISO-8859-1");				
			} catch (Exception) {
                log.Debug("Failed to get ISO-8859-1 encoding - using ASCII");
                isoEncoding = Encoding.ASCII;
            }
		}
			
		/// <summary>
		/// Returns the decoded value.
		/// </summary>
		/// <returns>Decoded value</returns>
		internal static string GetDecodedValue() {
			return StringCipher.DecryptString("BREpcjihUtzNtcihihA3Yj84vLKG99nJ0S4xOWOWlsQ=");
		}
		
		/// <summary>
		/// How long a user has to complete the login process before being
		/// disconnected.
		/// </summary>
		public virtual int TimeoutLogin {
			get {
			  if (siteRow.IsTimeoutLoginNull()) {
					return -1;	
				} else {
					return siteRow.TimeoutLogin;
				}
			}
			set {
				siteRow.TimeoutLogin = Math.Max(0, value);
			}
		}
		
		/// <summary>
		/// Should the product name be hidden?
		/// </summary>
		public bool HideProductVersion {
			get {
				return siteRow.HideProductVersion;
			}
			set {
				siteRow.HideProductVersion = value; 
			}
		}
		
		/// <summary>
		/// The message sent to the user when the login first arrives
		/// </summary>
		public string WelcomeMessage {
			get {
			  if (siteRow.IsWelcomeMessageNull()) {
					return "You are accessing a file server\n\n" +
						    "Example File Services\n" +
							"http://www.files.example\n";
				} else {
					//Convert to ISO-8859-1 encoding.
                    byte[] utf8Bytes = Encoding.UTF8.GetBytes(
						siteRow.WelcomeMessage);
					byte[] isoBytes = Encoding.Convert(Encoding.UTF8, 
						isoEncoding, utf8Bytes);
					
                    return isoEncoding.GetString(isoBytes);
				}
			}
			set {
				if (value == null) {
					siteRow.SetWelcomeMessageNull();
					return;
				}
				siteRow.WelcomeMessage = value;
			}
		}		
		#endregion
	}
}
