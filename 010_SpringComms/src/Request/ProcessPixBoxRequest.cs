/*
 * Request packet with PID and MID strings, plus an OK flag that starts false.
 */
namespace Spring.Comms.Request
{
	public class ProcessPixBoxRequest : DataPacket
	{
		public string PID { get; set; }
		public string MID { get; set; }
		public bool OK { get; set; } = false;
	}

}
