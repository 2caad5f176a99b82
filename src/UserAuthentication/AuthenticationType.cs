/*
 * Turns the string codes stored for a user into one of three shared objects: WINDOWS, SERVER and
 * NONE. Because the constructor is private, each code has exactly one instance, so callers can
 * compare these objects with ==. GetDefault gives SERVER.
 */
namespace UserAuthentication
{
	/// <summary>How a user logs in: the codes of the User table's AuthenticationTypeID column.</summary>
	internal class AuthenticationType 
	{
		private AuthenticationType(string valueToSet, string nameToSet) 
		{
			code = valueToSet;
			name = nameToSet;
		}

		public static AuthenticationType WINDOWS {get { return windows; }}
		private static readonly AuthenticationType windows = new AuthenticationType("WINDOWS", "Windows");
		public static AuthenticationType SERVER {get { return server; }}
		private static readonly AuthenticationType server = new AuthenticationType("SERVER", "Non-Windows");
		public static AuthenticationType NONE {get { return none; }}
		private static readonly AuthenticationType none = new AuthenticationType("NONE", "None");

		private string code;
		private string name;

		public string Name {get { return name; }}

		public static AuthenticationType GetDefault()
		{
			return SERVER;
		}

		public string GetCode()
		{
			return code;
		}

		/// <summary>
		/// The match is exact and case-sensitive, so "windows", an empty string or null all give
		/// NONE.
		/// </summary>
		public static AuthenticationType FromCode(string value) 
		{
			if (value == WINDOWS.code)
			{
				return WINDOWS;
			}
			else if (value == SERVER.code)
			{
				return SERVER;
			}
			else
			{
				return NONE;
			}
		}
	}
}
