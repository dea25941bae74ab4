/*
 * Response packet reporting its outcome through a single SUCCED flag.
 */
using System;

namespace Spring.Comms.Request
{
	public class ConfirmProcessPixBoxRequestResponse : DataPacket
	{
		public Boolean SUCCED { get; set; }
	}
}
