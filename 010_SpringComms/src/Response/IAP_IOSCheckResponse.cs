/*
 * Reply to IAP_IOSCheck; SUCCED carries the server's boolean result.
 */
namespace Spring.Comms.Response
{
	public class IAP_IOSCheckResponse : DataPacket
	{
		public bool SUCCED { get; set; }

		public IAP_IOSCheckResponse()
		{
		}
	}
}
