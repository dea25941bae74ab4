/*
 * Writes a message to the console, prefixed by its tag in square brackets.
 */
using System;

namespace Spring.Comms.TCP
{
	public static class Logger
	{
		public static void Log(string tag,string message)
		{
			Console.WriteLine("[" + tag + "]" + message);
		}
	}
}
