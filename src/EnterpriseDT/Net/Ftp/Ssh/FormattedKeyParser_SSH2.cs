/*
 * Reads the SSH2 public key file layout ("---- BEGIN SSH2 PUBLIC KEY ----"); the work is done by
 * Ssh2PublicKeyFileFormat.
 */
namespace EnterpriseDT.Net.Ftp.Ssh
{
	internal class FormattedKeyParser_SSH2 : Ssh2KeyFileFormats.Ssh2PublicKeyFileFormat
	{
	}
}
