using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;

namespace FieldFormatting
{
	/// <summary>Computes the text of a listing field from the listed object.</summary>
	internal delegate object FieldCalculator(string formatString, object data);

	/// <summary>Reformats the value of a listing field.</summary>
	internal delegate object FieldFormatter(string formatString, object data, object value);

	/// <summary>Escapes a field's text for the place it stands in: an attribute value or the text.</summary>
	internal delegate string FieldEscaper(string text, bool inAttribute);

	/// <summary>
	/// Rules of a listing template: the markers around one entry, the fields taken from a
	/// property of the listed object, and the fields computed or reformatted by delegates.
	/// </summary>
	internal class FieldFormatRules
	{
		private string entryBegin;
		private string entryEnd;
		private Dictionary<string, string> properties = new Dictionary<string, string>();
		private Dictionary<string, FieldCalculator> calculators = new Dictionary<string, FieldCalculator>();
		private Dictionary<string, FieldFormatter> formatters = new Dictionary<string, FieldFormatter>();

		/// <summary>Marker that opens an entry (e.g. %EntryBegin%).</summary>
		internal void SetEntryBegin(string marker)
		{
			entryBegin = marker;
		}

		/// <summary>Marker that closes an entry (e.g. %EntryEnd%).</summary>
		internal void SetEntryEnd(string marker)
		{
			entryEnd = marker;
		}

		/// <summary>The field takes the value of the named property of the listed object.</summary>
		internal void MapProperty(string field, string propertyName)
		{
			properties[field] = propertyName;
		}

		internal void RegisterCalculator(string field, FieldCalculator calculator)
		{
			calculators[field] = calculator;
		}

		internal void RegisterFormatter(string field, FieldFormatter formatter)
		{
			formatters[field] = formatter;
		}

		// %Field%, %Field,-25%, %Field:format%, %Field,-Max(Other)%, %,Pad(Other)%
		private static readonly Regex fieldPattern = new Regex(@"%(\w*)(?:,(-?)(\d+|Max\(\w+\)|Pad\(\w+\)))?(?::([^%\r\n]*))?%");

		/// <summary>
		/// Fills a template: the text outside the entry markers once for the header object, the text between
		/// them once per entry. A field is %Name[,width][:format]%, where width may be Max(Field), the widest
		/// text of that field over the entries, or Pad(Field), what the entry's field lacks of that width; a
		/// minus aligns left. An unknown name with a width is written as a heading; other unknown fields stay.
		/// </summary>
		internal string Format(string template, object header, IList entries, FieldEscaper escape)
		{
			Dictionary<string, int> widest = new Dictionary<string, int>();
			StringBuilder result = new StringBuilder();
			int begin = entryBegin == null ? -1 : template.IndexOf(entryBegin, StringComparison.Ordinal);
			int end = begin < 0 ? -1 : template.IndexOf(entryEnd, begin + entryBegin.Length, StringComparison.Ordinal);
			if (begin < 0 || end < 0)
			{
				FormatPart(result, template, header, entries, widest, escape);
				return result.ToString();
			}
			FormatPart(result, template.Substring(0, begin), header, entries, widest, escape);
			string entry = template.Substring(begin + entryBegin.Length, end - begin - entryBegin.Length);
			foreach (object data in entries)
				FormatPart(result, entry, data, entries, widest, escape);
			FormatPart(result, template.Substring(end + entryEnd.Length), header, entries, widest, escape);
			return result.ToString();
		}

		private void FormatPart(StringBuilder result, string part, object data, IList entries, Dictionary<string, int> widest, FieldEscaper escape)
		{
			int last = 0;
			foreach (Match match in fieldPattern.Matches(part))
			{
				string name = match.Groups[1].Value;
				string width = match.Groups[3].Value;
				string format = match.Groups[4].Success ? match.Groups[4].Value : null;
				string text = name == "" ? "" : GetFieldText(name, format, data);
				if (text == null && width == "")
					continue;
				if (text == null)
					text = name;
				if (width != "")
				{
					int size;
					if (width.StartsWith("Max(") || width.StartsWith("Pad("))
					{
						string field = width.Substring(4, width.Length - 5);
						size = GetWidest(field, entries, widest);
						if (width.StartsWith("Pad(") && data != null && entries.Contains(data))
							size -= (GetFieldText(field, null, data) ?? "").Length;
					}
					else
						size = int.Parse(width, CultureInfo.InvariantCulture);
					text = match.Groups[2].Value == "-" ? text.PadRight(size) : text.PadLeft(size);
				}
				result.Append(part, last, match.Index - last);
				if (escape != null)
				{
					string before = part.Substring(0, match.Index);
					text = escape(text, before.EndsWith("=\"") || before.EndsWith("='"));
				}
				result.Append(text);
				last = match.Index + match.Length;
			}
			result.Append(part, last, part.Length - last);
		}

		private int GetWidest(string field, IList entries, Dictionary<string, int> widest)
		{
			int size;
			if (widest.TryGetValue(field, out size))
				return size;
			size = 0;
			foreach (object entry in entries)
				size = Math.Max(size, (GetFieldText(field, null, entry) ?? "").Length);
			widest[field] = size;
			return size;
		}

		/// <summary>The field's text for the object, or null for a name the rules do not know.</summary>
		private string GetFieldText(string name, string format, object data)
		{
			string key = "%" + name + "%";
			string propertyName;
			FieldCalculator calculator;
			FieldFormatter formatter;
			object value = null;
			bool known = false;
			if (properties.TryGetValue(key, out propertyName))
			{
				known = true;
				PropertyInfo property = data == null ? null : data.GetType().GetProperty(propertyName);
				if (property != null)
					value = property.GetValue(data, null);
			}
			if (calculators.TryGetValue(key, out calculator))
			{
				known = true;
				value = calculator(format, data);
			}
			if (formatters.TryGetValue(key, out formatter))
			{
				known = true;
				if (value != null)
					value = formatter(format, data, value);
			}
			if (!known)
				return null;
			if (value == null)
				return "";
			if (format != null && value is IFormattable)
				return ((IFormattable)value).ToString(format, CultureInfo.InvariantCulture);
			return value.ToString();
		}
	}
}
