using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace EnterpriseDT.Net.FtpServer.FileSystem
{
	/// <summary>
	/// The site's filename filter: a list of wildcard patterns (* and ?) separated by ';' or ','.
	/// A file name matching any pattern is not allowed; an empty filter allows every name.
	/// </summary>
	public class FilenameFilterer
	{
		private List<Regex> patterns = new List<Regex>();

		public FilenameFilterer(string filter)
		{
			if (string.IsNullOrEmpty(filter))
				return;
			foreach (string item in filter.Split(';', ','))
			{
				string pattern = item.Trim();
				if (pattern.Length == 0)
					continue;
				string regex = "^" + Regex.Escape(pattern).Replace("\\*", ".*").Replace("\\?", ".") + "$";
				patterns.Add(new Regex(regex, RegexOptions.IgnoreCase | RegexOptions.CultureInvariant));
			}
		}

		public bool IsFileAllowed(string fileName)
		{
			if (fileName == null)
				return true;
			foreach (Regex pattern in patterns)
			{
				if (pattern.IsMatch(fileName))
					return false;
			}
			return true;
		}
	}
}
