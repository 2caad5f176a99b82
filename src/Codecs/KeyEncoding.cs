/*
 * Converts between bytes and uppercase hex text, two digits per byte. Decoding accepts either
 * case, and an odd-length string reads its first digit alone as a whole byte.
 */
using System;
using System.Text;


namespace Codecs{

	/// <summary>
	/// Conversions between bytes and hex text.
	/// </summary>
	internal class KeyEncoding{

		/*-------------------- HEX FUNCTIONS ------------------------------*/

		/// <summary>
		/// Turns array of bytes into text of hex digits.
		/// </summary>
		public static string ToHexString(byte[] bytes){
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < bytes.Length; ++i) {
				sb.Append(bytes[i].ToString("X2"));
			}
			return sb.ToString();
		}

		/// <summary>
		/// Turns array of bytes into text of hex digits.
		/// </summary>
		public static string ToHexString(byte[] bytes, int off, int nbytes){
			StringBuilder sb = new StringBuilder();
			// Covers bytes off through off+nbytes-1, so the range must lie inside the array.
			for (int i = off; i < off+nbytes; ++i) {
				sb.Append(bytes[i].ToString("X2"));
			}
			return sb.ToString();
		}

		/// <summary>
		/// Turns text of hex digits into array of bytes.
		/// </summary>
		public static byte[] FromHexString(string hex){
			int numHexStringLength = hex.Length;
			// res will be exactly the correct size
			byte[] res = new byte[(numHexStringLength + 1) / 2];
			int i = 0;
			int j = 0;
			if (numHexStringLength % 2 == 1) {
				// Decode first odd nibble
				res[j++] = (byte) HexDigitValue(hex[i++]);
			}
			while (i < numHexStringLength) {// Decode two hexadecimal digits into 1 byte
				int top    = HexDigitValue(hex[i++]);
				int bottom = HexDigitValue(hex[i++]);
				res[j++]   = (byte) ((top << 4) | bottom);
			}
			return res;
		}

		/// <summary>
		/// Turns a single hex character into a number 0..15
		/// </summary>
		public static int HexDigitValue(char hexDigit){
			if ('0' <= hexDigit && hexDigit <= '9') {
				return hexDigit - '0';
			}
			if ('A' <= hexDigit && hexDigit <= 'F') {
				return hexDigit - 'A' + 10;
			}
			if ('a' <= hexDigit && hexDigit <= 'f') {
				return hexDigit - 'a' + 10;
			}
			// Any other character stops decoding with this exception, so no partial array is
			// returned.
			throw (new ArgumentException("invalid hex digit '" + hexDigit + "'"));
		}
	}
}
