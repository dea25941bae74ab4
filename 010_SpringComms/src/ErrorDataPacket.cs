/*
 * Server error reply with header and body message lists; IsErrorDataPacket only checks that the
 * text contains both "MsgHeadStacks" and "ErrorPayload", so any JSON naming both matches.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json; 

namespace Spring.Comms
{
	public class ErrorDataPacket : DataPacket
	{
		public List<string> MsgHeadStacks;
		public List<string> MsgBodyStacks;
		public byte ErrorPayload;

		public static bool IsErrorDataPacket(string inJSONString){
			if (inJSONString.Contains ("MsgHeadStacks") && inJSONString.Contains ("ErrorPayload")) {
				return true;
			}

			return false;
		}

		public ErrorDataPacket()
		{
			MsgHeadStacks = new List<string> ();
			MsgBodyStacks = new List<string> ();
		}
	}
}
