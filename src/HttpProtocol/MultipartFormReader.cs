using System;
using System.IO;
using System.Text;

namespace HttpProtocol
{
	/// <summary>Gives the stream a file part of a form is written to, or null to skip the part.</summary>
	internal delegate Stream FormFileOpener(string fieldName, string fileName);

	/// <summary>Called after a file part was written: the stream, its length, and the error if it was cut short.</summary>
	internal delegate void FormFileCloser(Stream file, long length, Exception ex);

	/// <summary>
	/// Reads a multipart/form-data body (RFC 7578) part by part and copies each file part to the stream the
	/// caller opens for it, without holding the file in memory.
	/// </summary>
	internal class MultipartFormReader
	{
		private readonly Stream body;
		private readonly byte[] delimiter;
		private byte[] buffer = new byte[65536];
		private int start;
		private int end;

		/// <param name="body">the request body</param>
		/// <param name="contentType">the request's Content-Type, with its boundary</param>
		internal MultipartFormReader(Stream body, string contentType)
		{
			string boundary = GetBoundary(contentType);
			if (boundary == null)
				throw new HttpException(400, "Not multipart/form-data with a boundary: " + contentType);
			this.body = body;
			// each delimiter is CRLF "--" boundary; the CRLF before the first one is supplied here
			delimiter = Encoding.ASCII.GetBytes("\r\n--" + boundary);
			buffer[0] = (byte)'\r';
			buffer[1] = (byte)'\n';
			end = 2;
		}

		internal static string GetBoundary(string contentType)
		{
			if (contentType == null)
				return null;
			string[] parts = contentType.Split(';');
			if (!parts[0].Trim().Equals("multipart/form-data", StringComparison.OrdinalIgnoreCase))
				return null;
			for (int i = 1; i < parts.Length; i++)
			{
				string name, value;
				if (SplitParameter(parts[i], out name, out value) && name.Equals("boundary", StringComparison.OrdinalIgnoreCase) && value != "")
					return value;
			}
			return null;
		}

		private static bool SplitParameter(string parameter, out string name, out string value)
		{
			name = value = null;
			int equals = parameter.IndexOf('=');
			if (equals < 0)
				return false;
			name = parameter.Substring(0, equals).Trim();
			value = parameter.Substring(equals + 1).Trim();
			if (value.Length >= 2 && value[0] == '"' && value[value.Length - 1] == '"')
				value = value.Substring(1, value.Length - 2).Replace("\\\"", "\"").Replace("\\\\", "\\");
			return true;
		}

		/// <summary>Reads all parts; returns the number of files written.</summary>
		internal int ReadAll(FormFileOpener open, FormFileCloser close)
		{
			if (!CopyUntilDelimiter(Stream.Null))
				throw new HttpException(400, "No multipart boundary in the body");
			int files = 0;
			while (true)
			{
				string after = ReadLine();
				if (after == null || after.StartsWith("--"))
					return files;
				string fieldName = null, fileName = null;
				string line;
				while ((line = ReadLine()) != null && line != "")
				{
					int colon = line.IndexOf(':');
					if (colon > 0 && line.Substring(0, colon).Trim().Equals("Content-Disposition", StringComparison.OrdinalIgnoreCase))
					{
						foreach (string parameter in SplitDisposition(line.Substring(colon + 1)))
						{
							string name, value;
							if (!SplitParameter(parameter, out name, out value))
								continue;
							if (name.Equals("name", StringComparison.OrdinalIgnoreCase))
								fieldName = value;
							else if (name.Equals("filename", StringComparison.OrdinalIgnoreCase))
								fileName = value;
						}
					}
				}
				if (line == null)
					throw new HttpException(400, "Multipart body ends within a part's header");
				Stream file = null;
				if (!string.IsNullOrEmpty(fileName))
				{
					// a browser may send the client's full path
					fileName = fileName.Substring(Math.Max(fileName.LastIndexOf('/'), fileName.LastIndexOf('\\')) + 1);
					file = open(fieldName, fileName);
				}
				if (file == null)
				{
					if (!CopyUntilDelimiter(Stream.Null))
						throw new HttpException(400, "Multipart body ends within a part");
					continue;
				}
				long before = copied;
				try
				{
					if (!CopyUntilDelimiter(file))
						throw new HttpException(400, "Multipart body ends within the file " + fileName);
				}
				catch (Exception ex)
				{
					close(file, copied - before, ex);
					throw;
				}
				close(file, copied - before, null);
				files++;
			}
		}

		// splits at semicolons outside quotes
		private static string[] SplitDisposition(string value)
		{
			StringBuilder current = new StringBuilder();
			System.Collections.Generic.List<string> parts = new System.Collections.Generic.List<string>();
			bool quoted = false;
			for (int i = 0; i < value.Length; i++)
			{
				char c = value[i];
				if (c == '"' && (i == 0 || value[i - 1] != '\\'))
					quoted = !quoted;
				if (c == ';' && !quoted)
				{
					parts.Add(current.ToString());
					current.Length = 0;
				}
				else
					current.Append(c);
			}
			parts.Add(current.ToString());
			return parts.ToArray();
		}

		private long copied;

		/// <summary>Copies the body to the output up to the next delimiter and consumes the delimiter; false at the end of the body.</summary>
		private bool CopyUntilDelimiter(Stream output)
		{
			while (true)
			{
				int found = IndexOf(buffer, start, end, delimiter);
				if (found >= 0)
				{
					Write(output, found - start);
					start = found + delimiter.Length;
					return true;
				}
				// keep what could be the start of a delimiter
				int safe = Math.Max(start, end - delimiter.Length + 1);
				Write(output, safe - start);
				if (!Fill())
				{
					Write(output, end - start);
					return false;
				}
			}
		}

		private void Write(Stream output, int count)
		{
			if (count <= 0)
				return;
			output.Write(buffer, start, count);
			start += count;
			copied += count;
		}

		/// <summary>Moves the unread bytes to the front and reads more; false at the end of the body.</summary>
		private bool Fill()
		{
			if (start > 0)
			{
				Buffer.BlockCopy(buffer, start, buffer, 0, end - start);
				end -= start;
				start = 0;
			}
			int read = body.Read(buffer, end, buffer.Length - end);
			if (read <= 0)
				return false;
			end += read;
			return true;
		}

		/// <summary>A line of a part's header (or what follows a delimiter), as UTF-8; null at the end of the body.</summary>
		private string ReadLine()
		{
			while (true)
			{
				for (int i = start; i < end; i++)
				{
					if (buffer[i] == '\n')
					{
						int length = i - start;
						if (length > 0 && buffer[i - 1] == '\r')
							length--;
						string line = Encoding.UTF8.GetString(buffer, start, length);
						start = i + 1;
						return line;
					}
				}
				if (end - start >= buffer.Length)
					throw new HttpException(400, "Multipart header line too long");
				if (!Fill())
				{
					if (start == end)
						return null;
					string rest = Encoding.UTF8.GetString(buffer, start, end - start);
					start = end;
					return rest;
				}
			}
		}

		private static int IndexOf(byte[] data, int from, int to, byte[] pattern)
		{
			for (int i = from; i <= to - pattern.Length; i++)
			{
				int j = 0;
				while (j < pattern.Length && data[i + j] == pattern[j])
					j++;
				if (j == pattern.Length)
					return i;
			}
			return -1;
		}
	}
}
