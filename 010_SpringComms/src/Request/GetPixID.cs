/*
 * Request packet serialized as JSON, carrying the ATokenID and PID strings.
 */
namespace Spring.Comms.Request
{
	public class GetPixID : DataPacket
	{
		public string ATokenID { get; set; }
		public string PID { get; set; }

		public GetPixID()
		{
		}
	}
}
