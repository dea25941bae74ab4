/*
 * Session-opening request; GenerateSessionUID returns a fresh random GUID string on each call.
 */
using System;

namespace Spring.Comms.Request
{
	public class Session : DataPacket
	{
		public string SCOMMKEY { get; set; }
	
		public string GenerateSessionUID(){
			return Guid.NewGuid ().ToString ();
		}

		public Session()
		{
		}
	}
}
