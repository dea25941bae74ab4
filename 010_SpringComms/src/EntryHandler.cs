/*
 * Lazily created singleton whose SerializeJSON calls the packet's own virtual SerializeJSON, which
 * fills EncodedData before RequestManager encrypts that text.
 */
using System;
using System.Collections.Generic;

namespace Spring.Comms
{
	public class EntryHandler
	{
		private Dictionary<string, Type> InstanceCreators = new Dictionary<string, Type>();

		private static EntryHandler EManager;
		public static EntryHandler Singleton{
			get{ 
				if (EManager == null) {
					EManager = new EntryHandler ();
				}
				return EManager;
			}
		}
		private EntryHandler ()
		{
		}

		public string SerializeJSON(DataPacket inHandler)
		{
			return inHandler.SerializeJSON ();
		}
	}
}
