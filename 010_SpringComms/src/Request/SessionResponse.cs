/*
 * Session reply; RequestManager keeps SMO and SEX as the RSA modulus and exponent.
 */
namespace Spring.Comms.Request
{
	public class SessionResponse : DataPacket
	{
		public string SEX { get; set; }
		public string SMO { get; set; }

		public SessionResponse()
		{
		}
	}
}
