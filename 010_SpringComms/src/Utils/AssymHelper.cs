using System;
using System.Text;
using System.Security.Cryptography;

namespace Spring.Comms.Utils
{
	class AssymHelper
	{
		/// <summary>
		/// Encrypts the UTF-8 bytes of CSPK with RSA-OAEP under a Base64 modulus and exponent.
		/// </summary>
		public static byte[] EncryptHashKeyWithAssym(string asymMod, string asymExpo, string CSPK)
		{
			var rsaProvider= new RSACryptoServiceProvider ();
			RSAParameters publicKeyParams = new RSAParameters();
			publicKeyParams.Modulus = Convert.FromBase64String(asymMod); 

			// Somehow Convert adds one more character for 512 bit Key;
			if (publicKeyParams.Modulus.Length == 65) {
				// For a 65-byte modulus, bytes 1 to 64 are kept and the first is dropped. Any
				// other length is used as given.
				var newMod = new byte[64];
				Array.Copy (publicKeyParams.Modulus,		// source array
					1,				// first element in source array to copy
					newMod,			// destination array
					0,				// first element in destination array
					64);			// number of elements to copy.
				publicKeyParams.Modulus = newMod;
			}

			publicKeyParams.Exponent = Convert.FromBase64String(asymExpo); 
			rsaProvider.ImportParameters(publicKeyParams);

			var plainText = System.Text.Encoding.UTF8.GetBytes (CSPK);
			byte[] encryptedKey = rsaProvider.Encrypt(plainText, true);

			CSPK = Convert.ToBase64String (encryptedKey);
			return encryptedKey;
		}

		/// <summary>
		/// Base64 of the RSA ciphertext; this becomes the new CSPK.
		/// </summary>
		public static string EncryptHashKeyWithAssymWithString(string asymMod, string asymExpo, string CSPK)
		{
			byte[] encryptedKey = EncryptHashKeyWithAssym (asymMod, asymExpo, CSPK);
			CSPK = Convert.ToBase64String (encryptedKey);
			return CSPK;
		}
	}
}
