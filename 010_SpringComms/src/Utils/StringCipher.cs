using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;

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

			Rfc2898DeriveBytes password = new Rfc2898DeriveBytes(tempPassword, plainSalt, 4096);
			inPassword = password.GetBytes(256/8);

			RijndaelManaged inRijn = new RijndaelManaged();
			inRijn.Padding = PaddingMode.PKCS7;
			inRijn.Mode = CipherMode.CBC;
			inRijn.BlockSize = 256;
			inRijn.KeySize = 256;
			return inRijn;
		}

		public static string Encrypt(string encryptingText, RijndaelManaged inRijn, ref byte[] inPassword )
		{
			// Select the encryptor
			ICryptoTransform encryptor = inRijn.CreateEncryptor(inPassword, initVectorBytes);

			byte[] plainBytes = Encoding.UTF8.GetBytes(encryptingText);

			// Encrypt
			MemoryStream memoryStream = new MemoryStream();
			CryptoStream cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write);

			cryptoStream.Write(plainBytes, 0, plainBytes.Length);
			cryptoStream.FlushFinalBlock();
			byte[] encryptedByte = memoryStream.ToArray();

			memoryStream.Close();
			cryptoStream.Close();

			return Convert.ToBase64String(encryptedByte);
		}

		public static string Decrypt(string cipherText, RijndaelManaged inRijn, ref byte[] inPassword)
		{
			string encryptingText = "";

			try {
				ICryptoTransform decryptor = inRijn.CreateDecryptor (inPassword, initVectorBytes);
				byte[] encryptedBytes = Convert.FromBase64String (cipherText);
				var memoryStream = new MemoryStream (encryptedBytes);
				var cryptoStream = new CryptoStream (memoryStream, decryptor, CryptoStreamMode.Read);
				byte[] encryptedStringBytes = new byte[encryptedBytes.Length];

				var decryptedByteCnt = cryptoStream.Read (encryptedStringBytes, 0, encryptedStringBytes.Length);

				memoryStream.Close ();
				cryptoStream.Close ();

				encryptingText = Encoding.UTF8.GetString (encryptedStringBytes, 0, decryptedByteCnt);
				encryptingText = encryptingText.Replace ("\0", "");

			} catch (Exception e) {
				throw e;
			}
				
			return encryptingText;
		}
	}
}
