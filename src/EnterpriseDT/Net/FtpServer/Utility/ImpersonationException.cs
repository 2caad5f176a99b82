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

		public ImpersonationException(string message)
			: base(message)
		{
		}
	}
}
