/*
 * Request packet sending a PID together with a PixPackage list in MSGRec.
 */
using System.Collections.Generic;

namespace Spring.Comms.Request
{
	public class ConfirmPixBoxOutbox : DataPacket
	{
		public string PID { get; set; }
		public List<PixPackage> MSGRec { get; set; }
	}
}
