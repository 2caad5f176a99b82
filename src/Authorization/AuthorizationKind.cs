namespace Authorization
{
	internal class AuthorizationKind 
	{
		private AuthorizationKind(string valueToSet) 
		{
			code = valueToSet;
		}

		public static AuthorizationKind WINDOWS {get { return windows; }}
		private static readonly AuthorizationKind windows = new AuthorizationKind("WINDOWS");
		public static AuthorizationKind SERVER {get { return server; }}
		private static readonly AuthorizationKind server = new AuthorizationKind("SERVER");

		private string code;

		public static AuthorizationKind GetDefault()
		{
			return SERVER;
		}

		public string GetCode()
		{
			return code;
		}

		public static AuthorizationKind GetAuthorizationType(string value) 
		{
			if (value == WINDOWS.code)
			{
				return WINDOWS;
			}
			else
			{
				return SERVER;
			}
		}
	}
}
