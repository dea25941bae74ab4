/*
 * Request packet carrying one PixPackage in PPCKG and a RECID string list.
 */
using System.Collections.Generic;

namespace Spring.Comms.Request
{
	public class SendPixBoxPackage : DataPacket
	{
        public PixPackage PPCKG;
        public List<string> RECID { get; set; }
	}
}
