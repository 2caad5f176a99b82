using System;

namespace EnterpriseDT.Net.FtpServer.Utility
{
	/// <summary>
	/// Thrown when a Windows user cannot be logged on or impersonated.
	/// </summary>
	public partial class ImpersonationException : Exception
	{
		public ImpersonationException(string message, params object[] args)
			: this((Exception)null, message, args)
		{
		}

		public ImpersonationException(Exception innerException, string message, params object[] args)
			: base(args == null || args.Length == 0 ? message : string.Format(message, args), innerException)
		{
		}

		public ImpersonationException(string message)
			: base(message)
		{
		}
	}
}
