/*
 * Request and reply pair; AddSACRes uses public fields, and SACRes holds a nested SACResponse
 * object from the JSON.
 */
namespace Spring.Comms.Request
{
	public class AddSAC : DataPacket
	{
		public string PID { get; set; }
		public string SID { get; set; }
		public string SName { get; set; }
		public string SType { get; set; }

		public AddSAC() {}
	}

	public class AddSACRes : DataPacket
	{
		public SACResponse SACRes;
		public string PID;
		public string Message;

		public AddSACRes() {}
	}
}
