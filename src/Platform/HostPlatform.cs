namespace Platform
{
	internal class HostPlatform 
	{
		private HostPlatform(string valueToSet, string nameToSet) 
		{
			code = valueToSet;
			name = nameToSet;
		}

		public static HostPlatform WINDOWS {get { return windows; }}
		private static readonly HostPlatform windows = new HostPlatform("WINDOWS", "Windows");
		public static HostPlatform SERVER {get { return server; }}
		private static readonly HostPlatform server = new HostPlatform("SERVER", "Non-Windows");
		public static HostPlatform NONE {get { return none; }}
		private static readonly HostPlatform none = new HostPlatform("NONE", "None");

		private string code;
		private string name;

		public string Name {get { return name; }}

		public static HostPlatform GetDefault()
		{
			return SERVER;
		}

		public string GetCode()
		{
			return code;
		}

		public static HostPlatform FromCode(string value) 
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
