/*
 * Request packet whose only added member is a PID string.
 */
namespace Spring.Comms.Request
{
	public class CheckPixBoxOutbox : DataPacket
	{
		public string PID { get; set; }
	}
}
