/*
 * Base of the SSH public keys. A subclass writes its wire blob (algorithm name, then its numbers as
 * mpints); the OpenSSH line is the algorithm name, the blob in base64 and an optional comment.
 */
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using EnterpriseDT.Net.Ssh.Tallelio.SSHC;
using EnterpriseDT.Net.Ssh.Tallelio.SSHCV2;

namespace EnterpriseDT.Net.Ssh.Tallelio.PKI
{
	public abstract class PublicKey
	{
		public abstract PublicKeyAlgorithm Algorithm { get; }

		/// <summary>
		/// Writes the SSH wire blob of the key (string algorithm name, then the mpints).
		/// </summary>
		internal abstract void WriteTo(SshPacketWriter writer);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal byte[] ToBlob()
		{
			SshPacketWriter writer = new SshPacketWriter();
			this.WriteTo(writer);
			return writer.ToByteArray();
		}

		/// <summary>
		/// One OpenSSH line, e.g. "ssh-rsa AAAA... comment", without a line break. A null or empty
		/// comment is left out.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte[] ToByteArrayOpenSSH(string comment)
		{
			string line = KeyAlgorithmParser.GetPublicKeyAlgName(this.Algorithm) + " " + Encoding.ASCII.GetString(Codecs.Base64Codec.Encode(this.ToBlob()));
			if (comment != null && comment.Length > 0)
			{
				line += " " + comment;
			}
			return Encoding.ASCII.GetBytes(line);
		}

		/// <summary>
		/// Writes the OpenSSH line to the stream and ends it with "\n", or with "\r\n" when
		/// crlf is true, so lines written one after another can be read back line by line.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void WriteOpenSSH(Stream stream, string comment, bool crlf)
		{
			byte[] line = this.ToByteArrayOpenSSH(comment);
			stream.Write(line, 0, line.Length);
			byte[] end = crlf ? new byte[] { 13, 10 } : new byte[] { 10 };
			stream.Write(end, 0, end.Length);
		}
	}
}
