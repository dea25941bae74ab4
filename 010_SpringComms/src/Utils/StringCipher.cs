/*
 * Symmetric string encryption for the request layer: a key string becomes 32 key bytes through
 * PBKDF2, and text is encrypted with BouncyCastle's Rijndael engine using 256-bit blocks, CBC and
 * PKCS7 padding, then carried as Base64.
 */
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Modes;
using Org.BouncyCastle.Crypto.Paddings;
using Org.BouncyCastle.Crypto.Parameters;

namespace Spring.Comms.Utils
{
	public static class StringCipher
	{
		static byte[] initVectorBytes = Encoding.UTF8.GetBytes("YOUR_32_BYTE_INIT_VECTOR_HERE___");
		static byte[] plainSalt = Encoding.UTF8.GetBytes("YOUR_SALT_HERE");  // Must be at least 8 bytes


		public static RijndaelManaged GetRijndaelManaged(string inCommunicationKey, ref byte[] inPassword)
		{
			// First convert it to byte array
			byte[] tempPassword = Encoding.UTF8.GetBytes(inCommunicationKey);

			// With a fixed salt and 4096 iterations, the same key string always yields the same 32
			// bytes, returned through inPassword.
			Rfc2898DeriveBytes password = new Rfc2898DeriveBytes(tempPassword, plainSalt, 4096);
			inPassword = password.GetBytes(256/8);

			RijndaelManaged inRijn = new RijndaelManaged();
			inRijn.Padding = PaddingMode.PKCS7;
			inRijn.Mode = CipherMode.CBC;
			inRijn.KeySize = 256;
			return inRijn;
		}

		// .NET's Rijndael has only 128-bit blocks: the 256-bit block cipher comes from BouncyCastle.
		static PaddedBufferedBlockCipher GetCipher(bool inEncrypt, byte[] inPassword)
		{
			// A new cipher is built on each call with the fixed IV, which must be 32 bytes to
			// match the block size, so equal text and key always give equal ciphertext.
			var cipher = new PaddedBufferedBlockCipher(new CbcBlockCipher(new RijndaelEngine(256)), new Pkcs7Padding());
			cipher.Init(inEncrypt, new ParametersWithIV(new KeyParameter(inPassword), initVectorBytes));
			return cipher;
		}

		public static string Encrypt(string encryptingText, RijndaelManaged inRijn, ref byte[] inPassword )
		{
			byte[] plainBytes = Encoding.UTF8.GetBytes(encryptingText);

			// Encrypt
			byte[] encryptedByte = GetCipher(true, inPassword).DoFinal(plainBytes);

			return Convert.ToBase64String(encryptedByte);
		}

		public static string Decrypt(string cipherText, RijndaelManaged inRijn, ref byte[] inPassword)
		{
			string encryptingText = "";

			try {
				// Invalid Base64 or bad padding throws out of Decrypt to the caller.
				byte[] encryptedBytes = Convert.FromBase64String (cipherText);
				byte[] encryptedStringBytes = GetCipher (false, inPassword).DoFinal (encryptedBytes);
				var decryptedByteCnt = encryptedStringBytes.Length;

				encryptingText = Encoding.UTF8.GetString (encryptedStringBytes, 0, decryptedByteCnt);
				encryptingText = encryptingText.Replace ("\0", "");

			} catch (Exception e) {
				throw e;
			}
				
			return encryptingText;
		}
	}
}
