/*
 * Response packet whose PMSG property holds a list of PixPackage messages.
 */
using System.Collections.Generic;

namespace Spring.Comms.Request
{
	public class CheckPixBoxInboxResponse : DataPacket
	{
		public List<PixPackage> PMSG { get; set; }
	}
}
