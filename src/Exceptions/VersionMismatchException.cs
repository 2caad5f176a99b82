using System;
using System.Runtime.CompilerServices;
using EnterpriseDT.Net.FtpServer.Core;

namespace Exceptions
{
	/// <summary>
	/// This exception is thrown when the versions of the client and the server do not match
	/// </summary>
	class VersionMismatchException :  ServerException
	{
		[MethodImpl(MethodImplOptions.NoInlining)] public VersionMismatchException(string message, params object[] messageArguments) : base(message, messageArguments)
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)] public VersionMismatchException(Exception innerException, string message, params object[] messageArgs) : base(innerException,message,messageArgs)
		{
		}
		
	}
}
