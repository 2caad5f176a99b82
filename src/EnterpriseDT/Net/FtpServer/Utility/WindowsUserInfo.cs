/*
 * Serializable holder for a Windows user account's details, whose properties only store and return
 * their backing fields with no validation or conversion.
 */
using System;


namespace EnterpriseDT.Net.FtpServer.Utility
{
	/// <summary>
	/// Holds details of a Windows user account.
	/// </summary>
	[Serializable]
	public class WindowsUserInfo
	{
		/// <summary>
		/// Sid hands out and stores this array by reference, so a caller that changes the array's
		/// contents changes what every later reader sees.
		/// </summary>
		private byte[] sid;
		private string name;
		private string fullName;
		private string description;
		private string homeDirectory;
		private string primaryGroupName;
		private UserFlag userFlags;
		/// <summary>
		/// PrimaryGroupID and PrimaryGroupName are set separately; nothing here keeps the two in
		/// agreement.
		/// </summary>
		private int    primaryGroupID;
		/// <summary>
		/// LastLogin is kept exactly as given, with no change to its DateTimeKind.
		/// </summary>
		private DateTime lastLogin;

		public byte[] Sid
		{
			get { return sid; }
			set { sid = value; }
		}

		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		public string FullName
		{
			get { return fullName; }
			set { fullName = value; }
		}

		public string Description
		{
			get { return description; }
			set { description = value; }
		}

		public string HomeDirectory
		{
			get { return homeDirectory; }
			set { homeDirectory = value; }
		}

		public UserFlag UserFlags
		{
			get { return userFlags; }
			set { userFlags = value; }
		}

		public int    PrimaryGroupID
		{
			get { return primaryGroupID; }
			set { primaryGroupID = value; }
		}
	
		public string PrimaryGroupName
		{
			get { return primaryGroupName; }
			set { primaryGroupName = value; }
		}

		public DateTime LastLogin
		{
			get { return lastLogin; }
			set { lastLogin = value; }
		}

	}
}
