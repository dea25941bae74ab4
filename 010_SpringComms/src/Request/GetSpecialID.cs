/*
 * Request packet carrying two boolean flags, MSG and MSGID, plus PID.
 */
namespace Spring.Comms.Request
{
	public class GetSpecialID : DataPacket
	{
		public bool MSG { get; set; }
		public bool MSGID { get; set; }
		public string PID { get; set; }

		public GetSpecialID()
		{
		}
	}
}
