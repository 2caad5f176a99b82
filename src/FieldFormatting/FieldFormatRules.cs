using System.Collections.Generic;

namespace FieldFormatting
{
	/// <summary>Computes the text of a listing field from the listed object.</summary>
	internal delegate object FieldCalculator(string formatString, object data);

	/// <summary>Reformats the value of a listing field.</summary>
	internal delegate object FieldFormatter(string formatString, object data, object value);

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
		internal void SetHostName(string marker)
		{
			entryBegin = marker;
		}

		/// <summary>Marker that closes an entry (e.g. %EntryEnd%).</summary>
		internal void SetUserName(string marker)
		{
			entryEnd = marker;
		}

		/// <summary>The field takes the value of the named property of the listed object.</summary>
		internal void ApplySetting(string field, string propertyName)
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
	}
}
