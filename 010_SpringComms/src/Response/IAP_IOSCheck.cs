/*
 * Request whose public string fields RCP and UID default to empty strings.
 */
namespace Spring.Comms.Response
{
	public class IAP_IOSCheck : DataPacket
	{
		public string RCP = "";

		public string UID = "";

		public IAP_IOSCheck()
		{
		}
	}
}
