namespace EnterpriseDT.Net.Ftp.Ssh
{
	/// <summary>Direction a compressor is set up for.</summary>
	internal enum CompressionType
	{
		DEFLATER,
		INFLATER
	}
}
