using System;
using System.IO;

namespace AsnWriting
{
    /// <summary> 
    /// Writes bytes, lengths and length-prefixed values to a byte array.
    /// </summary>
    internal class AsnEncoder
    {
        private MemoryStream buf;

        /// <summary> Constructor
        /// 
        /// </summary>
        public AsnEncoder()
        {
            buf = new MemoryStream();
        }

        /// <summary> Writes a byte to the byte array
        /// 
        /// </summary>
        /// <param name="val">int value of byte to write
        /// </param>
        public void WriteByte(int val)
        {
            buf.WriteByte((byte) val);
        }


        /// <summary> Writes a buffer into the array, length first.
        /// 
        /// </summary>
        /// <param name="val">to write
        /// </param>
        public void WriteBytes(byte[] val)
        {
            WriteLength(val.Length);
            buf.Write(val, 0, val.Length);
        }

        /// <summary>
        /// Writes a length in short or long form, using the fewest bytes
        /// </summary>
        /// <param name="val">length to write</param>
        public void WriteLength(int val)
        {
            if (val < 128)
            {
                buf.WriteByte((byte) val);
                return ;
            }
            if (val < 256)
            {
                buf.WriteByte(129);
                buf.WriteByte((byte) val);
                return ;
            }
            if (val < 65536)
            {
                buf.WriteByte(130);
                buf.WriteByte((byte) (val >> 8));
                buf.WriteByte((byte) val);
                return ;
            }
            if (val < 16777216)
            {
                buf.WriteByte(131);
                buf.WriteByte((byte) (val >> 16));
                buf.WriteByte((byte) (val >> 8));
                buf.WriteByte((byte) val);
                return ;
            }
            buf.WriteByte(132);
            buf.WriteByte((byte) (val >> 24));
            buf.WriteByte((byte) (val >> 16));
            buf.WriteByte((byte) (val >> 8));
            buf.WriteByte((byte) val);
        }

        /// <summary> Gets the data that has been sent to the output stream of this
        /// instance.
        /// 
        /// </summary>
        /// <returns> the resultant byte array
        /// </returns>
        public byte[] ToArray()
        {
            return buf.ToArray();
        }
    }
}
