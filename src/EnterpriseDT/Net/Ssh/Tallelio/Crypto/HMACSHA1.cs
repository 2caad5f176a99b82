/*
 * Builds the HMAC on SHA-1: the base constructor calls InitialiseHashes, which creates separate
 * SHA-1 instances for the inner and outer passes.
 */
using System.Security.Cryptography;
using System.Runtime.CompilerServices;

namespace EnterpriseDT.Net.Ssh.Tallelio.Crypto{
	public class HMACSHA1: HMAC{

		[MethodImpl(MethodImplOptions.NoInlining)]
		public HMACSHA1(byte[] rgbKey):base(rgbKey){

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void InitialiseHashes(){
			hash1 = SHA1.Create();
			hash2 = SHA1.Create();
		}

	}
}
