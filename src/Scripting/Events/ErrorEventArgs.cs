/*
 * Carries an error's message and numeric code to event handlers; both are set at construction and
 * exposed read-only.
 */
using System;

namespace Scripting.Events
{
	class ErrorEventArgs : EventArgs
	{
		private string message;
		private int errorCode;

		public ErrorEventArgs(string message, int errorCode)
		{
			this.message = message;
			this.errorCode = errorCode;
		}

		public string Message
		{
			get
			{
				return message;
			}
		}

		public int ErrorCode()
		{
			return errorCode;
		}
	}
}
