/*
 * Maps a SQL script file to the version range it upgrades, taking both versions from the file
 * name, and reads the file only when its content is requested. IsScriptFile applies the same name
 * test as the constructor, so checking first avoids its exception for other files.
 */
using System;
using System.Text.RegularExpressions;

namespace Scripting.Upgrade
{
	class UpgradeScript
	{
		private static Regex fileNamePattern;
		private Versioning.SemanticVersion fromVersion;
		private Versioning.SemanticVersion toVersion;
		private string filePath;

		static UpgradeScript()
		{
			// Example: upgrade_1-2-0_to_1-3-0.sql yields 1.2.0 to 1.3.0; the whole name must
			// match, with letters in lowercase.
			fileNamePattern = new Regex(@"^upgrade_(?<FromMajor>[0-9]+)-(?<FromMiddle>[0-9]+)-(?<FromMinor>[0-9]+)_to_(?<ToMajor>[0-9]+)-(?<ToMiddle>[0-9]+)-(?<ToMinor>[0-9]+)\.sql$");
		}

		internal UpgradeScript(string path)
		{
			filePath = path;
			// The create script is recognised in any letter case and stands for the step from
			// 0.0.0 to 1.0.0.
			if (System.IO.Path.GetFileName(path).ToLower() == "create_100.sql")
			{
				fromVersion = new Versioning.SemanticVersion(0, 0, 0);
				toVersion = new Versioning.SemanticVersion(1, 0, 0);
				return;
			}
			Match match = fileNamePattern.Match(System.IO.Path.GetFileName(path));
			if (match.Success)
			{
				fromVersion = new Versioning.SemanticVersion(int.Parse(match.Groups["FromMajor"].Value), int.Parse(match.Groups["FromMiddle"].Value), int.Parse(match.Groups["FromMinor"].Value));
				toVersion = new Versioning.SemanticVersion(int.Parse(match.Groups["ToMajor"].Value), int.Parse(match.Groups["ToMiddle"].Value), int.Parse(match.Groups["ToMinor"].Value));
				return;
			}
			throw new System.ApplicationException("Invalid script-file name" + System.IO.Path.GetFileName(path));
		}

		internal string FilePath()
		{
			return filePath;
		}

		internal Versioning.SemanticVersion FromVersion()
		{
			return fromVersion;
		}

		internal Versioning.SemanticVersion ToVersion()
		{
			return toVersion;
		}

		internal string Content()
		{
			// Reads the file on every call, so the path must still exist then.
			return System.IO.File.ReadAllText(filePath);
		}

		internal static bool IsScriptFile(string path)
		{
			return (System.IO.Path.GetFileName(path).ToLower() == "create_100.sql" || fileNamePattern.IsMatch(System.IO.Path.GetFileName(path)));
		}

		internal string Label()
		{
			return string.Format("{0}-{1}", fromVersion, toVersion);
		}
	}
}
