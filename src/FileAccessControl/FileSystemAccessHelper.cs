using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;

namespace FileAccessControl
{
	/// <summary>
	/// Helper methods for changing the access rules of files and directories.
	/// </summary>
	internal class FileSystemAccessHelper
	{
		/// <summary>
		/// Protects the directory's access rules from inheritance.
		/// </summary>
		public static void SetDirectoryAccessProtection(string path, bool preserveInheritance)
		{
			DirectorySecurity security = Directory.GetAccessControl(path);
			security.SetAccessRuleProtection(true, preserveInheritance);
			Directory.SetAccessControl(path, security);
		}

		/// <summary>
		/// Adds an access rule for the named account.
		/// </summary>
		public static void AddAccessRuleForAccount(string path, string accountName, FileSystemRights rights,
			AccessControlType controlType, bool inherit)
		{
			AddAccessRule(path, new NTAccount(accountName), rights, controlType, inherit);
		}

		/// <summary>
		/// Adds an access rule for a well-known SID.
		/// </summary>
		public static void AddAccessRuleForWellKnownSid(string path, WellKnownSidType sidType, FileSystemRights rights,
			AccessControlType controlType, bool inherit)
		{
			AddAccessRule(path, new SecurityIdentifier(sidType, null), rights, controlType, inherit);
		}

		/// <summary>
		/// Adds an access rule to a directory or file.
		/// </summary>
		public static void AddAccessRule(string path, IdentityReference identity, FileSystemRights rights,
			AccessControlType controlType, bool inherit)
		{
			if (Directory.Exists(path))
			{
				DirectorySecurity directorySecurity = Directory.GetAccessControl(path);
				InheritanceFlags inheritanceFlags = inherit
					? InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit
					: InheritanceFlags.None;
				directorySecurity.AddAccessRule(new FileSystemAccessRule(identity, rights, inheritanceFlags,
					PropagationFlags.None, controlType));
				Directory.SetAccessControl(path, directorySecurity);
				return;
			}
			if (File.Exists(path))
			{
				FileSecurity fileSecurity = File.GetAccessControl(path);
				fileSecurity.AddAccessRule(new FileSystemAccessRule(identity, rights, controlType));
				File.SetAccessControl(path, fileSecurity);
				return;
			}
			throw new FileNotFoundException(path);
		}

		/// <summary>
		/// Removes all access rules of the identity from a directory or file.
		/// </summary>
		public static void PurgeAccessRules(string path, IdentityReference identity)
		{
			if (Directory.Exists(path))
			{
				DirectorySecurity directorySecurity = Directory.GetAccessControl(path);
				directorySecurity.PurgeAccessRules(identity);
				Directory.SetAccessControl(path, directorySecurity);
				return;
			}
			if (File.Exists(path))
			{
				FileSecurity fileSecurity = File.GetAccessControl(path);
				fileSecurity.PurgeAccessRules(identity);
				File.SetAccessControl(path, fileSecurity);
				return;
			}
			throw new FileNotFoundException(path);
		}
	}
}
