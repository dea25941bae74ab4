/*
 * Response packet with a SUCCED flag and one PixPackage in its PMSG field.
 */
using System;

namespace Spring.Comms.Request
{
	public class ProcessPixBoxRequestResponse : DataPacket
	{
		public Boolean SUCCED { get; set; }
		public PixPackage PMSG;
	}
}
