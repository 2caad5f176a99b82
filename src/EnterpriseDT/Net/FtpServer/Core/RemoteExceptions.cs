/*
 * Exceptions carrying remote error text: one joins a set of message lines, and the SOAP variant
 * reports a server fault's message, type name and stack trace.
 */
using System;
using System.Runtime.Serialization.Formatters;
using System.Text;

namespace EnterpriseDT.Net.FtpServer.Core
{
	public class RemoteException : Exception
	{
		string[] _Lines;

		public RemoteException() { }
		
		public RemoteException(string[] lines) : 
			base()
		{
			_Lines = lines;
		}

		public override string Message
		{
			get 
			{
				// If there are no lines, the base message is used; otherwise every line gets a
				// line ending, so {"a","b"} yields "a", newline, "b", newline.
				if(_Lines == null)
					return base.Message;
				else
				{
					StringBuilder sb = new StringBuilder();
					foreach(string o in _Lines)
						sb.AppendLine(o);

					return sb.ToString();
				}
			}
		}
	}

	public class RemoteSoapException : RemoteException
	{
		private ServerFault serverFault;

		public RemoteSoapException(SoapFault fault) : 
			base()
		{
			this.serverFault = (ServerFault)fault.Detail;
		}

		public override string Message
		{
			get { return this.serverFault.ExceptionMessage; }
		}

		public override string StackTrace
		{
			// The server-side trace comes first, then a marker line, then the local trace.
			get { return this.serverFault.StackTrace + "\n   (trace below is server-side)\n" + base.StackTrace; }
		}

		public string ExceptionTypeName
		{
			get { return this.serverFault.ExceptionType; }
		}
	}
}
