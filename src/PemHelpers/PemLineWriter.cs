using System.IO;

namespace PemHelpers
{
	/// <summary>Helper implementation for SSH.</summary>
	internal class PemLineWriter
	{
		private const int LineWidth = 70;

		internal static readonly byte[] RsaAlgorithmIdentifier = {
															 0x30, 0x21, 0x30, 0x09, 0x06, 0x05, 0x2b, 0x0e,
															 0x03, 0x02, 0x1a, 0x05, 0x00, 0x04, 0x14
														 };

		///<summary>
		/// Write the specified string separated by the data length specified for each line.
		///</summary>
		internal static void WriteBase64Lines(StreamWriter writer, string encoded, bool withContinuation)
		{
			char[] chars;
			chars = encoded.ToCharArray();
			int offset = 0;
			while(offset<chars.Length) {
				if(LineWidth >= chars.Length-offset) {
					writer.WriteLine(chars, offset, chars.Length-offset);
				} else {
					if(withContinuation){
						writer.Write(chars, offset, LineWidth-1);
						writer.WriteLine('\\');
						offset--;
					} else {
						writer.WriteLine(chars, offset, LineWidth);
					}
				}
				offset += LineWidth;
			}
		}

		public PemLineWriter()
		{
		}
	}
}
