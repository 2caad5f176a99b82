/*
 * Reads an activation key: hex text that, run through the RSA public operation of the key given
 * as hex (exponent and modulus, read as by PasswordKeyMaterial), gives a block of the modulus
 * length with PKCS#1 type-1 padding (00 01 FF..FF 00) in front of UTF-8 text. The text holds five
 * fields separated by ';': machine ID; edition (number of Edition); 'T' for trial or 'P' for
 * production; expiry date as yyyy-MM-dd; owner name. Anything else is not decrypted, and a reader
 * that is not decrypted is never valid, never trial and has an error message.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Text;

using EnterpriseDT.Util.License;
using Codecs;
using MachineIdentity;
using PublicKeyBlobs;
using RsaEncryption;

namespace Licensing.Activation
{
	public class ActivationKeyReader
	{
		private const int FieldCount = 5;

		private const int MinimumPadding = 8;

		private bool decrypted;

		private bool machineMatched;

		private string machineId;

		private bool trial;

		private Edition edition = Edition.Free;

		private DateTime expiryDate = DateTime.MinValue;

		private string ownerName;

		private string errorMessage;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ActivationKeyReader(string hexKey, string activationKey, string machineID)
		{
			try
			{
				this.Read(hexKey, activationKey, machineID);
			}
			catch (Exception e)
			{
				this.Fail("Activation key could not be read: " + e.Message);
			}
		}

		/// <summary>
		/// The edition the key is for; Free unless the key was decrypted.
		/// </summary>
		public Edition Edition
		{
			get
			{
				return this.edition;
			}
		}

		/// <summary>
		/// The last day the key is valid; DateTime.MinValue unless the key was decrypted.
		/// </summary>
		public DateTime ExpiryDate
		{
			get
			{
				return this.expiryDate;
			}
		}

		/// <summary>
		/// True when the activation key decrypted with the given key and its fields could be read.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool IsDecrypted()
		{
			return this.decrypted;
		}

		/// <summary>
		/// True when the key is decrypted and was issued for the given machine ID.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool IsMachineMatched()
		{
			return this.decrypted && this.machineMatched;
		}

		/// <summary>
		/// The machine ID in the key, or null unless the key was decrypted.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetMachineId()
		{
			return this.decrypted ? this.machineId : null;
		}

		/// <summary>
		/// True when the key is decrypted, matches the machine and has not expired.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool IsValid()
		{
			return this.IsMachineMatched() && DateTime.Today <= this.expiryDate;
		}

		/// <summary>
		/// True when the key is decrypted and is a trial key, expired or not.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool IsTrial()
		{
			return this.decrypted && this.trial;
		}

		/// <summary>
		/// The owner named in the key, or null unless the key was decrypted.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetOwnerName()
		{
			return this.decrypted ? this.ownerName : null;
		}

		/// <summary>
		/// Why the key is not valid, or null when it is.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetErrorMessage()
		{
			if (this.errorMessage != null)
			{
				return this.errorMessage;
			}
			if (!this.IsValid())
			{
				return "Activation key expired on " + this.expiryDate.ToShortDateString();
			}
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Read(string hexKey, string activationKey, string machineID)
		{
			if (activationKey == null || activationKey.Trim().Length == 0)
			{
				this.Fail("No activation key");
				return;
			}
			if (hexKey == null || hexKey.Length == 0)
			{
				this.Fail("No key to decrypt the activation key with");
				return;
			}
			PasswordKeyMaterial material = new PasswordKeyMaterial(hexKey);
			EnterpriseDT.Util.BigInteger modulus = material.Modulus();
			EnterpriseDT.Util.BigInteger exponent = material.Exponent();
			if (modulus == null || exponent == null || modulus.bitCount() < 512)
			{
				this.Fail("The key to decrypt the activation key with is malformed");
				return;
			}
			int blockLength = (modulus.bitCount() + 7) / 8;

			byte[] cipher = KeyEncoding.FromHexString(activationKey.Trim());
			EnterpriseDT.Util.BigInteger input = new EnterpriseDT.Util.BigInteger(cipher);
			if (cipher.Length != blockLength || !(input < modulus))
			{
				this.Fail("Activation key has the wrong length");
				return;
			}

			byte[] output = new RsaEncryptor(modulus, exponent).EncryptRaw(cipher);
			if (output.Length > blockLength)
			{
				this.Fail("Activation key could not be decrypted");
				return;
			}
			// getBytes drops leading zero bytes; put them back so the block has the modulus length.
			byte[] block = new byte[blockLength];
			Array.Copy(output, 0, block, blockLength - output.Length, output.Length);

			string text = UnpadBlock(block);
			if (text == null)
			{
				this.Fail("Activation key could not be decrypted");
				return;
			}
			string[] fields = text.Split(';');
			if (fields.Length != FieldCount)
			{
				this.Fail("Activation key has the wrong number of fields");
				return;
			}

			string keyMachineId = fields[0].Trim();
			int editionNumber;
			if (keyMachineId.Length == 0
				|| !int.TryParse(fields[1], NumberStyles.None, CultureInfo.InvariantCulture, out editionNumber)
				|| !Enum.IsDefined(typeof(Edition), editionNumber))
			{
				this.Fail("Activation key has a malformed machine ID or edition");
				return;
			}
			bool isTrial;
			if (fields[2] == "T")
			{
				isTrial = true;
			}
			else if (fields[2] == "P")
			{
				isTrial = false;
			}
			else
			{
				this.Fail("Activation key has a malformed licence type");
				return;
			}
			DateTime expiry;
			if (!DateTime.TryParseExact(fields[3], "yyyy-MM-dd", CultureInfo.InvariantCulture,
				DateTimeStyles.None, out expiry))
			{
				this.Fail("Activation key has a malformed expiry date");
				return;
			}

			this.machineId = keyMachineId;
			this.edition = (Edition)editionNumber;
			this.trial = isTrial;
			this.expiryDate = expiry;
			this.ownerName = fields[4];
			this.decrypted = true;
			this.machineMatched = MachineMatches(keyMachineId, machineID);
			if (!this.machineMatched)
			{
				this.errorMessage = "Activation key is for another machine";
			}
		}

		/// <summary>
		/// Removes PKCS#1 type-1 padding and returns the rest as UTF-8 text, or null when the
		/// padding is wrong or the rest is not UTF-8.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string UnpadBlock(byte[] block)
		{
			if (block.Length < 3 + MinimumPadding || block[0] != 0 || block[1] != 1)
			{
				return null;
			}
			int i = 2;
			while (i < block.Length && block[i] == 0xFF)
			{
				i++;
			}
			if (i - 2 < MinimumPadding || i >= block.Length || block[i] != 0)
			{
				return null;
			}
			i++;
			try
			{
				return new UTF8Encoding(false, true).GetString(block, i, block.Length - i);
			}
			catch (ArgumentException)
			{
				return null;
			}
		}

		/// <summary>
		/// True when the key's machine ID equals the given one as it is or in the unsigned form
		/// MachineSid.NormalizeSid gives.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool MachineMatches(string keyMachineId, string machineID)
		{
			if (machineID == null || machineID.Length == 0)
			{
				return false;
			}
			if (string.Equals(keyMachineId, machineID, StringComparison.Ordinal))
			{
				return true;
			}
			try
			{
				return string.Equals(keyMachineId, MachineSid.NormalizeSid(machineID), StringComparison.Ordinal);
			}
			catch (Exception)
			{
				return false;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Fail(string message)
		{
			this.decrypted = false;
			this.machineMatched = false;
			this.machineId = null;
			this.trial = false;
			this.edition = Edition.Free;
			this.expiryDate = DateTime.MinValue;
			this.ownerName = null;
			this.errorMessage = message;
		}
	}
}
