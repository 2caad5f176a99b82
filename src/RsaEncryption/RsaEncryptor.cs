/*
 * Applies modular exponentiation to byte data: each method builds a BigInteger from the input
 * bytes, raises it to the stored exponent modulo the stored modulus, and returns the result's
 * bytes.
 */
#pragma warning disable 1718, 219, 162
using System;
using System.Windows.Forms;
using System.Runtime.Remoting;
using Microsoft.Win32;

namespace RsaEncryption {
using System;
using EnterpriseDT.Util;

internal class RsaEncryptor {

	private BigInteger modulus;
	private BigInteger exponent;

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal RsaEncryptor(BigInteger modulus, BigInteger exponent) {
		this.modulus = modulus;
		this.exponent = exponent;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal byte[] Encrypt(byte[] data) {
		var length = data.Length;
		// The buffer is one byte longer than the data, with a zero first byte; for example, 3
		// input bytes give a 4-byte array starting with 0.
		var padded = new byte[length + 1];
		padded[0] = 0;
		int sourceIndex = 0;
		System.Array.Copy(data, sourceIndex, padded, 1, length);
		var input = new BigInteger(padded, padded.Length);
		var result = input.modPow(this.exponent, this.modulus);
		var output = result.getBytes();
		return output;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal byte[] EncryptRaw(byte[] data) {
		// Unlike Encrypt, the bytes are used as given, with no leading zero added.
		var input = new BigInteger(data);
		var result = input.modPow(this.exponent, this.modulus);
		return result.getBytes();
	}
}
}
