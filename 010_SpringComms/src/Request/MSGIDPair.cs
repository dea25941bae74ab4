namespace Spring.Comms.Request
{
	/// <summary>
	/// Message id pair, listed in IDPS by a conversation send reply.
	/// </summary>
	public class MSGIDPair
	{
	}
}
