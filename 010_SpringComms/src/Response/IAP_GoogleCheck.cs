/*
 * Request whose four public string fields PName, PToken, PID and UID default to empty strings.
 */
namespace Spring.Comms.Response
{
	public class IAP_GoogleCheck : DataPacket
	{
		public string PName = "";
		public string PToken = "";

		public string PID = "";
		public string UID = "";

		public IAP_GoogleCheck()
		{
		}
	}
}
