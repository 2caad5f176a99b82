// Computes RFC2104 HMACs: H(K xor opad + H(K xor ipad + M)).

using System;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;

namespace EnterpriseDT.Net.Ssh.Tallelio.Crypto{
	/// <summary>
	/// Subclasses supply hash1 and hash2 in InitialiseHashes. The base constructor calls it before
	/// touching them, so the override runs before the subclass constructor body.
	/// </summary>
	public abstract class HMAC: KeyedHashAlgorithm{

	    protected HashAlgorithm hash1;
	    protected HashAlgorithm  hash2;
	    private bool bHashing = false;
	    private byte[] innerPadding;
	    private byte[] outerPadding;

		protected abstract void InitialiseHashes();

		[MethodImpl(MethodImplOptions.NoInlining)]
		public HMAC(byte[] rgbKey){
			innerPadding = new byte[64];
			outerPadding = new byte[64];
			InitialiseHashes();
		    HashSizeValue = 128;

			// Keys longer than the 64-byte block are hashed first. Shorter keys are padded with
			// zeros in effect, because only their own bytes are XORed into the pads.
			if(rgbKey.Length > 64)
				KeyValue = hash1.ComputeHash(rgbKey);
 			else
 				KeyValue = (byte[])rgbKey.Clone();
            int i = 0;
			for(i = 0; i < 64; i++){
				innerPadding[i] = 0x36;
				outerPadding[i] = 0x5c;
			}
			for(i=0; i < KeyValue.Length; i++){
				innerPadding[i] ^= KeyValue[i];
				outerPadding[i] ^= KeyValue[i];
			}

		}

		public override byte[] Key{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get{
				return (byte[])KeyValue.Clone();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				// Once the inner pad has been fed for a message, changing the key would mix two
				// keys in one result.
				if( bHashing == true){
					throw new Exception("Cannot change key during hash operation");
				}
				if(value.Length > 64)
					KeyValue = hash1.ComputeHash(value);
	 			else
	 				KeyValue = (byte[])value.Clone();

	            int i = 0;
				for(i = 0; i < 64; i++){
					innerPadding[i] = 0x36;
					outerPadding[i] = 0x5c;
				}
				for(i=0; i < KeyValue.Length; i++){
					innerPadding[i] ^= KeyValue[i];
					outerPadding[i] ^= KeyValue[i];
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Initialize()
		{
			hash1.Initialize();
			hash2.Initialize();
			bHashing = false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void HashCore(byte[] rgb, int ib, int cb)
		{
            // The inner pad is fed on the first data of each message, and bHashing records that it
            // was sent.
            if(!bHashing)
			{
				hash1.TransformBlock(innerPadding, 0, 64, innerPadding, 0);
				bHashing = true;
			}
			hash1.TransformBlock(rgb, ib, cb, rgb, ib);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override byte[] HashFinal(){
			// An empty message still gets the inner pad before finishing.
			if(!bHashing)
			{
				hash1.TransformBlock(innerPadding, 0, 64, innerPadding, 0);
				bHashing = true;
			}

			hash1.TransformFinalBlock(new byte[0], 0, 0);

			// Clearing bHashing lets the next message start again with the inner pad.
			hash2.TransformBlock(outerPadding, 0, 64, outerPadding, 0);
			hash2.TransformFinalBlock(hash1.Hash, 0, hash1.Hash.Length);
			bHashing = false;

			return hash2.Hash;			
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing){
			base.Dispose(disposing);
			hash1.Clear();
			hash2.Clear();
			try{
				GC.SuppressFinalize(this);
			} catch {
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		~HMAC(){
			hash1.Clear();
			hash2.Clear();
		}
	}
}
