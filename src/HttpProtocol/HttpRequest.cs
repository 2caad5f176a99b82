using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace HttpProtocol
{
	/// <summary>
	/// A request that cannot be served, with the HTTP status to answer it with.
	/// </summary>
	internal class HttpException : Exception
	{
		internal HttpException(int status, string message)
			: base(message)
		{
			Status = status;
		}

		internal int Status { get; private set; }
	}

	/// <summary>
	/// The request line and header fields of one HTTP/1.x request (RFC 7230 section 3).
	/// </summary>
	internal class HttpRequest
	{
		private const int MaxLineLength = 16384;
		private const int MaxHeaderFields = 100;

		private Dictionary<string, string> headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

		internal string Method { get; private set; }

		/// <summary>The request target as sent.</summary>
		internal string Target { get; private set; }

		/// <summary>The target's path, percent-decoded (UTF-8), without the query.</summary>
		internal string Path { get; private set; }

		internal string Version { get; private set; }

		internal string GetHeader(string name)
		{
			string value;
			return headers.TryGetValue(name, out value) ? value : null;
		}

		/// <summary>HTTP/1.1 keeps the connection unless "Connection: close"; HTTP/1.0 only with "Connection: keep-alive".</summary>
		internal bool KeepAlive
		{
			get
			{
				string connection = (GetHeader("Connection") ?? "").ToLowerInvariant();
				if (Version == "HTTP/1.0")
					return connection.Contains("keep-alive");
				return !connection.Contains("close");
			}
		}

		/// <summary>The Content-Length, or -1 if there is none.</summary>
		internal long ContentLength
		{
			get
			{
				string text = GetHeader("Content-Length");
				long length;
				if (text == null)
					return -1;
				if (!long.TryParse(text.Trim(), NumberStyles.None, CultureInfo.InvariantCulture, out length))
					throw new HttpException(400, "Invalid Content-Length: " + text);
				return length;
			}
		}

		/// <summary>The user name and password of "Authorization: Basic ..." (RFC 7617), or false.</summary>
		internal bool GetBasicCredentials(out string user, out string password)
		{
			user = password = null;
			string value = GetHeader("Authorization");
			if (value == null || !value.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
				return false;
			string decoded;
			try
			{
				decoded = Encoding.UTF8.GetString(Convert.FromBase64String(value.Substring(6).Trim()));
			}
			catch (FormatException)
			{
				return false;
			}
			int colon = decoded.IndexOf(':');
			if (colon < 0)
				return false;
			user = decoded.Substring(0, colon);
			password = decoded.Substring(colon + 1);
			return true;
		}

		/// <summary>
		/// Reads a request's head; null if the connection ends before a request starts. Empty lines before the
		/// request line are skipped; continuation lines are joined to their field; repeated fields are joined with commas.
		/// </summary>
		internal static HttpRequest Read(Stream stream)
		{
			string line;
			do
			{
				line = ReadLine(stream);
				if (line == null)
					return null;
			}
			while (line == "");

			HttpRequest request = new HttpRequest();
			string[] parts = line.Split(' ');
			if (parts.Length != 3 || parts[0] == "" || parts[1] == "" || !parts[2].StartsWith("HTTP/1."))
				throw new HttpException(400, "Invalid request line: " + line);
			request.Method = parts[0];
			request.Target = parts[1];
			request.Version = parts[2];
			request.Path = DecodePath(parts[1]);

			string name = null;
			while (true)
			{
				line = ReadLine(stream);
				if (line == null)
					throw new IOException("Connection closed within the request header");
				if (line == "")
					break;
				if ((line[0] == ' ' || line[0] == '\t') && name != null)
				{
					request.headers[name] += " " + line.Trim();
					continue;
				}
				int colon = line.IndexOf(':');
				if (colon <= 0 || request.headers.Count >= MaxHeaderFields)
					throw new HttpException(400, "Invalid header field: " + line);
				name = line.Substring(0, colon).Trim();
				string value = line.Substring(colon + 1).Trim();
				string previous;
				request.headers[name] = request.headers.TryGetValue(name, out previous) ? previous + ", " + value : value;
			}
			return request;
		}

		/// <summary>The path of an origin-form or absolute-form target, percent-decoded, without the query.</summary>
		internal static string DecodePath(string target)
		{
			string path = target;
			int scheme = path.IndexOf("://", StringComparison.Ordinal);
			if (scheme > 0 && path.IndexOf('/') > scheme)
			{
				int slash = path.IndexOf('/', scheme + 3);
				path = slash < 0 ? "/" : path.Substring(slash);
			}
			int query = path.IndexOfAny(new char[] { '?', '#' });
			if (query >= 0)
				path = path.Substring(0, query);
			if (!path.StartsWith("/"))
				throw new HttpException(400, "Invalid request target: " + target);
			path = Uri.UnescapeDataString(path);
			if (path.IndexOf('\0') >= 0)
				throw new HttpException(400, "Invalid request target: " + target);
			return path;
		}

		/// <summary>One line ending in LF (a CR before it is dropped), as ISO-8859-1; null at the end of the stream.</summary>
		internal static string ReadLine(Stream stream)
		{
			StringBuilder line = new StringBuilder();
			while (true)
			{
				int b = stream.ReadByte();
				if (b < 0)
				{
					if (line.Length == 0)
						return null;
					throw new IOException("Connection closed within a line");
				}
				if (b == '\n')
					break;
				if (line.Length >= MaxLineLength)
					throw new HttpException(400, "Line too long");
				line.Append((char)b);
			}
			if (line.Length > 0 && line[line.Length - 1] == '\r')
				line.Length--;
			return line.ToString();
		}
	}
}
