using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace SEngine
{
    /// <summary>
    /// The characters that split a save file into objects and an object's values; Writer refuses
    /// strings that hold them.
    /// </summary>
    public class Delimiters
    {
        public static readonly string g_saveLoadObjectDelim = "\u001E";
        public static readonly string g_saveLoadPerQueueDelim = "\u001F";
    }

    /// <summary>
    /// State of a save running on another thread; saves here run on the calling thread.
    /// </summary>
    public class ThreadedSaveStatus
    {
        static bool IsThreadedSave = false;
        public static bool AutoSimForPC = false;
        public static string LastLoadedString;
        public static ThreadedWriteState threadedWriteState;

        public static bool GetIsThreadedSave()
        {
            return IsThreadedSave;
        }
    }

    public class PassPhrases
    {
        /// <summary>
        /// The game's own key is not in this code base; set it before enabling save encryption.
        /// </summary>
        public static string UserPrivateKey = "YOUR_USER_PRIVATE_KEY_HERE";
    }

    /// <summary>
    /// AES over a key derived from a pass phrase; the output is base64 of salt, IV and cipher text.
    /// </summary>
    public static class StringCipher
    {
        public static string Encrypt(string PlainText, string PassPhrase)
        {
            byte[] salt = RandomNumberGenerator.GetBytes(16);
            using (Aes aes = Aes.Create())
            {
                aes.Key = Rfc2898DeriveBytes.Pbkdf2(PassPhrase, salt, 10000, HashAlgorithmName.SHA256, 32);
                byte[] cipher = aes.EncryptCbc(Encoding.UTF8.GetBytes(PlainText), aes.IV);
                byte[] all = new byte[32 + cipher.Length];
                salt.CopyTo(all, 0);
                aes.IV.CopyTo(all, 16);
                cipher.CopyTo(all, 32);
                return Convert.ToBase64String(all);
            }
        }

        public static string Decrypt(string CipherText, string PassPhrase)
        {
            byte[] all = Convert.FromBase64String(CipherText);
            using (Aes aes = Aes.Create())
            {
                aes.Key = Rfc2898DeriveBytes.Pbkdf2(PassPhrase, all.AsSpan(0, 16).ToArray(), 10000, HashAlgorithmName.SHA256, 32);
                return Encoding.UTF8.GetString(aes.DecryptCbc(all.AsSpan(32).ToArray(), all.AsSpan(16, 16).ToArray()));
            }
        }
    }
}
