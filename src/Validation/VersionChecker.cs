/*
 * Checks a server version string against the first three parts of the running assembly's version,
 * and throws VersionMismatchException when they differ.
 */
using System;
using System.Web;
using System.Windows.Forms;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
namespace Validation
{
	/// <summary>
	/// Checks that the versions of the client and the server match
	/// </summary>
	class VersionChecker
	{
		[MethodImpl(MethodImplOptions.NoInlining)] internal static void  CheckVersion(string serverVersion)
		{

			// ToString(3) yields major.minor.build, e.g. 5.3.0 for 5.3.0.7.
			string clientVersionNumber = Assembly.GetExecutingAssembly().GetName().Version.ToString(3);

			// The pattern is unanchored, so it only needs to occur somewhere in the string.
			if (!Regex.IsMatch(serverVersion, @"[0-9]+\.[0-9]+\.[0-9]"))
			{
			    throw new Exceptions.VersionMismatchException ("The versions of the client (" + clientVersionNumber + ") and the server (5.2.1 or less) do not match.");
			}
				
			// Plain string equality, so 05.3.0 does not match 5.3.0.
			if ( clientVersionNumber != serverVersion )
			{
				throw new Exceptions.VersionMismatchException ("The versions of the client (" + clientVersionNumber + ") and the server (" + serverVersion + ") do not match.");
			}
	
		}

	}
}
