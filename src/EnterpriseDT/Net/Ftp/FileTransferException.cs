/*
 * Carries an FTP failure message and an optional server reply code. Message appends " (code=N)"
 * only when the code is positive, and constructors given no code store -1.
 */
using System;
using System.Net.Sockets;

namespace EnterpriseDT.Net.Ftp
{
	[Serializable]
	public class FileTransferException : System.ApplicationException
	{
		private int replyCode;

		public int ReplyCode
		{
			get
			{
				return this.replyCode;
			}
		}

		public override string Message
		{
			get
			{
				if(this.replyCode > 0)
				{
					return base.Message + " (code=" + this.replyCode + ")";
				}
				else
				{
					return base.Message;
				}
			}
		}

		public FileTransferException(string msg) : base(msg)
		{
			this.replyCode = -1;
		}

		public FileTransferException(string msg, System.Exception innerException) : base(msg, innerException)
		{
			this.replyCode = -1;
		}

		public FileTransferException(string msg, string replyCode) : base(msg)
		{
			this.replyCode = -1;

			try
			{
				// A non-numeric string such as "abc" throws FormatException, which is caught and
				// leaves -1.
				this.replyCode = int.Parse(replyCode);
			}
			catch(FormatException)
			{
				this.replyCode = -1;
			}
		}

		public FileTransferException(string msg, int replyCode) : base(msg)
		{
			this.replyCode = replyCode;
		}

	}

}
