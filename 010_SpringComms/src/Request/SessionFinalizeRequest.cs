/*
 * Encrypt replaces CSPK with the Base64 text of its RSA-OAEP encryption under the Base64 modulus
 * and exponent passed in.
 */
using Spring.Comms.Utils;
using Newtonsoft.Json;

namespace Spring.Comms.Request
{
	public class SessionFinalizeRequest : DataPacket
	{
		public string SCOMMKEY { get; set; }
		public string CSPK { get; set; }

		public void Encrypt(string asymMod, string asymExpo)
		{
			CSPK = AssymHelper.EncryptHashKeyWithAssymWithString (asymMod, asymExpo, CSPK);
		}

		public SessionFinalizeRequest()
		{
		}
	}
}
