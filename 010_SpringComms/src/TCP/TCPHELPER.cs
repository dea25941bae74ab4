/*
 * Shared sizes for TCP handling: MSGLENGTH and PACKETIDLENGTH are 4, and the terminator is stored
 * both as a string and as ASCII bytes.
 */
using System.Text;

namespace Spring.Comms.TCP
{
    public class TCPHelper
    {
        public static readonly int MSGLENGTH = 4;
        public static readonly int PACKETIDLENGTH = 4;
        public static string CharacterTerminateString = "@!";
        public static byte[] CharacterTerminate = System.Text.Encoding.ASCII.GetBytes(CharacterTerminateString);
        /// <summary>
        /// Static fields initialize in text order, so this must stay after CharacterTerminate. Its
        /// value is 2.
        /// </summary>
        public static readonly int TERMINATELENGTH = CharacterTerminate.Length;
    }
}
