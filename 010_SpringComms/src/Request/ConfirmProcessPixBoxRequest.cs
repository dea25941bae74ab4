/*
 * Request packet carrying two string identifiers, PID and MID.
 */
namespace Spring.Comms.Request
{
	public class ConfirmProcessPixBoxRequest : DataPacket
	{
		public string PID { get; set; }
		public string MID { get; set; }
	}

}
