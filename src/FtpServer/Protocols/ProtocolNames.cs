using System;

namespace FtpServer.Protocols {
	internal class ProtocolNames {
		/// <summary>
		/// HTTP
		/// </summary>
		internal static String HttpName = "HTTP";

		/// <summary>
		/// FTP
		/// </summary>
		internal static String FtpName = "FTP";

		/// <summary>
		/// FTPS
		/// </summary>
		internal static String FtpsName = "FTPS";

		/// <summary>
		/// HTTPS
		/// </summary>
		internal static String HttpsName = "HTTPS";

		/// <summary>
		/// Implicit FTPS
		/// </summary>
		internal static String FtpsImplicitName = "FTPSImplicit";

		/// <summary>
		/// SFTP
		/// </summary>
		internal static String SftpName = "SFTP";

		internal static int FtpsPort = 14982;
		internal static int DefaultMainPort = 14983;
	}
}
