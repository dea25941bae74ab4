/*
 * Response packet returning a list of PixPackage messages in PMSG.
 */
using System.Collections.Generic;

namespace Spring.Comms.Request
{
	public class ConfirmPixBoxOutboxResponse : DataPacket
	{
		public List<PixPackage> PMSG { get; set; }
	}
}
