/*
 * Response packet with PIXID and SUBID strings, shaped like GetPixIDResponse.
 */
namespace Spring.Comms.Request
{
	public class GetSpecialIDResponse : DataPacket
	{
		public string PIXID { get; set; }
		public string SUBID { get; set; }

		public GetSpecialIDResponse()
		{
		}
	}
}
