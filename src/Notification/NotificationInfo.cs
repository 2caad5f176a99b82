/*
 * Holds the SMTP connection settings and gives them value equality over all five fields. The hash
 * comes from the server, port and username text, so settings that compare equal always hash alike.
 */
using System.Runtime.CompilerServices;


namespace Notification {
	/// <summary>
	/// Summary description for NotificationInfo.
	/// </summary>
	class NotificationInfo {
		public string SmtpServer;		// SMTP server
		public int SmtpPort;			// SMTP port
		public string SmtpUserName;		// SMTP username
		public string SmtpPassword;		// SMTP password
		public bool SmtpSsl;		// SMTP SSL mode

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public override bool Equals(object obj) {
			if (obj == null || this.GetType() != obj.GetType()) return false;
			var other = (NotificationInfo)obj;
			return (this.SmtpServer == other.SmtpServer
				&& this.SmtpPort == other.SmtpPort
				&& this.SmtpUserName == other.SmtpUserName
				&& this.SmtpPassword == other.SmtpPassword
				&& this.SmtpSsl == other.SmtpSsl);
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public override int GetHashCode() {
			// Password and SSL mode are left out of the hash. Instances that differ only in those
			// fields share a hash but still compare unequal.
			return this.ToString().GetHashCode();
		}
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public override string ToString() {
			return string.Format("{0}.{1}:{2}", SmtpServer, SmtpPort, SmtpUserName);
		}
	}
}
