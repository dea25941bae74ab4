/*
 * Defines the request packet for a player's inbox, keyed by PID, and its reply carrying a PMSG
 * package list and an MST status list.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;


using Spring.Comms;
using Spring.Comms.Request;

namespace FendeMex.Server
{
  [Android.Runtime.Preserve(AllMembers = true)]
	public class GetInbox : DataPacket
	{
		public string PID { get; set; }
	}

  [Android.Runtime.Preserve(AllMembers = true)]
  public class GetInboxResponse : DataPacket
	{
    public List<PixPackage> PMSG{ get; set; }
    public List<MSGStatus> MST { get; set; }
  }
}
