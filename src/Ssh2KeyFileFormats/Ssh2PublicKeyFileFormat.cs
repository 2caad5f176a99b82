/*
 * Recognises and unwraps the SSH2 public key file layout. IsValid only checks that both marker
 * lines appear somewhere in the ASCII text. Transform reads line by line: it skips to the BEGIN
 * marker, moves past the header lines, then joins the body lines up to the END marker and passes
 * them to Base64Codec.Decode. A missing marker or body is logged and then throws
 * SFTPException.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;

using EnterpriseDT.Util.Debug;
using CryptoTransforms;
using Codecs;

namespace Ssh2KeyFileFormats
{
	internal class Ssh2PublicKeyFileFormat : ICipherTransform
	{
		private static EnterpriseDT.Util.Debug.Logger log;

		static Ssh2PublicKeyFileFormat()
		{
			Ssh2PublicKeyFileFormat.log = EnterpriseDT.Util.Debug.Logger.GetLogger("SECSHPublicKeyFormat");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool IsValid(byte[] data)
		{
			string text = Encoding.ASCII.GetString(data);
			if (text.IndexOf("---- BEGIN SSH2 PUBLIC KEY ----") >= 0 && text.IndexOf("---- END SSH2 PUBLIC KEY ----") >= 0)
			{
				return true;
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte[] Transform(byte[] data)
		{
			// The finally block closes this reader on every path out of the method.
			StreamReader streamReader = new StreamReader(new MemoryStream(data));
			try
			{
				string text;
				do
				{
					text = streamReader.ReadLine();
					if (text == null)
					{
						string message = "Incorrect file format - should start with '---- BEGIN SSH2 PUBLIC KEY ----'";
						Ssh2PublicKeyFileFormat.log.Error(message);
						throw new EnterpriseDT.Net.Ftp.Ssh.SFTPException(message);
					}
				}
				while (!text.EndsWith("---- BEGIN SSH2 PUBLIC KEY ----"));
				while (true)
				{
					text = streamReader.ReadLine();
					if (text == null)
					{
						string message = "Incorrect file format - data missing";
						Ssh2PublicKeyFileFormat.log.Error(message);
						throw new EnterpriseDT.Net.Ftp.Ssh.SFTPException(message);
					}
					// A header line has ': ' after at least one character. The first line without
					// it, or with it at position 0, ends the headers and becomes the first body
					// line. A header ending in a backslash continues onto the following lines,
					// which are skipped as well.
					if (text.IndexOf(": ") <= 0)
					{
						break;
					}
					while (text != null && text.EndsWith("\\"))
					{
						text = streamReader.ReadLine();
					}
				}
				string body = "";
				do
				{
					// Body lines are joined with no separator, and the line ending with the END
					// marker is not included.
					body += text;
					text = streamReader.ReadLine();
					if (text == null)
					{
						string message = "Incorrect file format - data missing";
						Ssh2PublicKeyFileFormat.log.Error(message);
						throw new EnterpriseDT.Net.Ftp.Ssh.SFTPException(message);
					}
				}
				while (!text.EndsWith("---- END SSH2 PUBLIC KEY ----"));
				return Base64Codec.Decode(Encoding.ASCII.GetBytes(body));
			}
			finally
			{
				streamReader.Close();
			}
		}
	}
}
