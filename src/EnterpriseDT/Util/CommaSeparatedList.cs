using System.Collections.Generic;
using System.Text;

namespace EnterpriseDT.Util
{
	/// <summary>
	/// Joins the items of a list into one line of text.
	/// </summary>
	public class CommaSeparatedList
	{
		public static string ToString<T>(IEnumerable<T> items)
		{
			return ToString<T>(items, ",");
		}

		public static string ToString<T>(IEnumerable<T> items, string separator)
		{
			StringBuilder buffer = new StringBuilder();
			foreach (T item in items)
			{
				if (buffer.Length > 0)
					buffer.Append(separator);
				buffer.Append(item);
			}
			return buffer.ToString();
		}
	}
}
