/*
 * Reads OpenSSH public key lines ("ssh-rsa AAAA... comment"). IsValid looks for a known algorithm
 * name at the start of the text, and Transform and ReadKeyFromLine return the base64-decoded wire
 * blob of the first key.
 */
using System.Runtime.CompilerServices;
using System.Text;
using CryptoTransforms;

namespace EnterpriseDT.Net.Ftp.Ssh
{
	internal class FormattedKeyParser_OpenSSH : ICipherTransform
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool IsValid(byte[] data)
		{
			string text = Encoding.ASCII.GetString(data).TrimStart();
			return text.StartsWith("ssh-rsa ") || text.StartsWith("ssh-dss ");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte[] Transform(byte[] data)
		{
			return this.ReadKeyFromLine(Encoding.ASCII.GetString(data));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal byte[] ReadKeyFromLine(string line)
		{
			string[] fields = line.Trim().Split(new char[] { ' ', '\t', '\r', '\n' }, System.StringSplitOptions.RemoveEmptyEntries);
			if (fields.Length < 2)
			{
				throw new SFTPException("Invalid OpenSSH public key line");
			}
			return Codecs.Base64Codec.Decode(Encoding.ASCII.GetBytes(fields[1]));
		}
	}
}
