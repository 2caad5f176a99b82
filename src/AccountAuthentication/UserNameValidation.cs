using EnterpriseDT.Net.FtpServer.Core;

namespace AccountAuthentication
{
	/// <summary>The IUserInfo a session offers an authentication extension (CheckUserName, SetPassword).</summary>
	internal class UserNameValidation : IUserInfo
	{
		private ISession session;
		private string userName;
		private string domainName;
		private bool isValidUserName;

		internal UserNameValidation(ISession session, string userName, string domainName)
		{
			this.session = session;
			this.userName = userName;
			this.domainName = domainName;
		}

		internal ISession Session
		{
			get { return session; }
		}

		public string UserName
		{
			get { return userName; }
		}

		public string DomainName
		{
			get { return domainName; }
		}

		public bool IsValidUserName
		{
			get { return isValidUserName; }
			set { isValidUserName = value; }
		}
	}
}
