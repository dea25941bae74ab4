using System;

namespace Spring.Comms.Request
{
	/// <summary>
	/// GetGameRegionVersion sets GC and RC only, so DC is sent as null.
	/// </summary>
	public class Get_GameRegionVersion : DataPacket
	{
		// Game Code
		public string GC { get; set; }

		// Region Code
		public string RC { get; set; }

		// Device Code
		public string DC { get; set; }

		public Get_GameRegionVersion ()
		{
		}
	}
}
