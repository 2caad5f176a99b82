/*
 * Static helpers that join and inspect '/'-separated paths, and that return a fallback value
 * instead of throwing on null or empty input.
 */
using System;

namespace EnterpriseDT.Util
{
	/// <summary>
	/// Helpers for '/'-separated virtual paths.
	/// </summary>
	public class PathUtil
	{
		private const string Separator = "/";

		public static string EnsureTrailingSeparator(string path)
		{
			if (path == null)
				return Separator;
			return path.EndsWith(Separator) ? path : path + Separator;
		}

		/// <summary>Extension of the last path element, without the period ("" if none).</summary>
		public static string GetExtension(string name)
		{
			if (name == null)
				return "";
			int slash = name.LastIndexOf('/');
			int dot = name.LastIndexOf('.');
			// A dot before the last slash, or a trailing dot, gives no extension: "dir.x/file" and
			// "file." both return "".
			if (dot < 0 || dot < slash || dot == name.Length - 1)
				return "";
			return name.Substring(dot + 1);
		}

		public static string Combine(string left, string right)
		{
			if (string.IsNullOrEmpty(right) || right == ".")
				return left;
			if (string.IsNullOrEmpty(left))
				return right;
			// Only one separator is dropped from each side, so "a/" + "/b" gives "a/b", while
			// "a//" + "b" gives "a//b".
			if (left.EndsWith(Separator))
				left = left.Substring(0, left.Length - 1);
			if (right.StartsWith(Separator))
				right = right.Substring(1);
			return left + Separator + right;
		}
	}
}
