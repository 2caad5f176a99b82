/*
 * Formats bytes as uppercase two-digit hex, each followed by a space, and starts a new line with
 * CRLF after every tenth byte.
 */
using System.Text;
using System.Runtime.CompilerServices;

namespace HexDumps
{
    class HexDump
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToHexString(byte[] data)
        {
            // Dumps the whole array. A null array throws here.
            return ToHexString(data, 0, data.Length);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToHexString(byte[] data, int offset, int length)
        {
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < length; i++)
            {
                builder.Append(data[offset + i].ToString("X2")).Append(' ');
                // For 12 bytes, the break is added at i = 9, giving ten values, then CRLF, then
                // two. Exactly ten bytes end with CRLF.
                if (i % 10 == 9) builder.Append("\r\n");
            }

            return builder.ToString();
        }
    }
}
