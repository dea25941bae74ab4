/*
 * Response packet deserialized from JSON with the PIXID and SUBID strings.
 */
namespace Spring.Comms.Request
{
	public class GetPixIDResponse : DataPacket
	{
		public string PIXID { get; set; }
		public string SUBID { get; set; }

		public GetPixIDResponse()
		{
		}
	}
}
