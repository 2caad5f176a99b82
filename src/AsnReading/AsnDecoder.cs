using System;
using System.IO;

namespace AsnReading
{
	/// <summary>
	/// Reads bytes, lengths and length-prefixed values from a byte array.
	/// </summary>
	internal class AsnDecoder {

		private byte[] buf;
		private int current;

		/// <summary>
		/// Constructs a buffer based on the supplied array. We don't make a copy.
		/// </summary>
		/// <param name="buf">Bytes to use</param>
		public AsnDecoder( byte[] buf ) {
			this.buf = buf;
			this.current = 0;
		}

		/// <summary>
		/// Assert the next byte is a particular value
		/// </summary>
		/// <param name="val">Value to assert is the next
		/// byte in the stream (advancing past that byte)</param>
		/// <exception cref="IOException">thrown if the assertion fails,
		/// so that we can use this in simple message unmarshalling
		/// algorithms</exception>
		public void ExpectByte( int val )  {
			int b = this.ReadByte();
			if ( b != val )
				throw new IOException( "Assertion failed, next byte value is " + Convert.ToString( b, 16 ) + " instead of asserted " + Convert.ToString( val, 16 ) );
		}

		/// <summary>
		/// Read the next byte as an unsigned byte as an integer
		/// </summary>
		/// <returns>Unsigned byte as an integer</returns>
		public int ReadByte() {
			return ( this.buf[ this.current++ ] & 0xff );
		}

		/// <summary>
		/// Read a length-prefixed value
		/// </summary>
		/// <returns>Bytes of the value</returns>
		public byte[] ReadValue() {		
			int len = this.ReadLength();
			return this.ReadBytes( len );
		}

		/// <summary>
		/// Read a length in short or long form
		/// </summary>
		/// <returns>Length read in</returns>
		public int ReadLength() {
			int a = this.buf[ this.current++ ] & 0xff;
			if ( ( a & 0x80 ) != 0 ) {
				// long form
				int n = 0;
				for ( int tlen = a & 0x7f; tlen > 0; tlen-- ) {
					n <<= 8;
					n |= ( this.buf[ this.current++ ] & 0xff );
				}
				return n;
			} else
				return a;
		}

		/// <summary>
		/// Read a chunk of bytes into an array
		/// </summary>
		/// <param name="len">Number of bytes to read</param>
		/// <returns>bytes</returns>
		private byte[] ReadBytes( int len ) {
			byte[] b = new byte[ len ];
			Array.Copy( this.buf, this.current, b, 0, len );
			this.current += len;
			return b;
		}

		/// <summary>
		/// Are there bytes left to read
		/// </summary>
		/// <returns>True if more bytes on the stream, i.e. not EOF</returns>
		public bool HasRemaining() {
			return ( this.current < this.buf.Length );
		}
	}
}
