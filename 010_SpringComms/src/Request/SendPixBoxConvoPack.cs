/*
 * Request packet mixing properties and fields: string lists RECID and MFOID, PID and CID strings,
 * and two PixPackage lists.
 */
using System.Collections.Generic;

namespace Spring.Comms.Request
{
	public class SendPixBoxConvoPack : DataPacket
	{
        public List<string> RECID { get; set; }
		public string PID;
		public string CID;
		public List<string> MFOID;
		public List<PixPackage> PMSGS;
		public List<PixPackage> MST { get; set; }
	}
}
