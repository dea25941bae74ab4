/*
 * Reply to SessionFinalizeRequest; SUCCED is the server's boolean result.
 */
namespace Spring.Comms.Request
{
	public class SessionFinalizeResponse : DataPacket
	{
		public bool SUCCED { get; set; }

		public SessionFinalizeResponse()
		{
		}
	}
}
