/*
 * Builds the HMAC on MD5: the base constructor calls InitialiseHashes, which creates separate MD5
 * instances for the inner and outer passes.
 */
using System.Security.Cryptography;
using System.Runtime.CompilerServices;

namespace EnterpriseDT.Net.Ssh.Tallelio.Crypto{
	public class HMACMD5: HMAC{

		[MethodImpl(MethodImplOptions.NoInlining)]
		public HMACMD5(byte[] rgbKey):base(rgbKey){
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void InitialiseHashes(){
			hash1 = MD5.Create();
			hash2 = MD5.Create();
		}
	}
}
