/*
 * Response packet returning lists of MSGIDPair and MSGStatus entries.
 */
using System.Collections.Generic;

namespace Spring.Comms.Request
{
	public class SendPixBoxConvoPackResponse : DataPacket
	{
		public List<MSGIDPair> IDPS { get; set; }
		public List<MSGStatus> MST { get; set; }
	}
}
