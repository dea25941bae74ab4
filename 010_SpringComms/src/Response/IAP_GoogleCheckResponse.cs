/*
 * Reply to IAP_GoogleCheck; SUCCED carries the server's boolean result.
 */
namespace Spring.Comms.Response
{
	public class IAP_GoogleCheckResponse : DataPacket
	{
		public bool SUCCED { get; set; }

		public IAP_GoogleCheckResponse()
		{
		}
	}
}
