namespace Spring.Comms.Request
{
	/// <summary>
	/// State of one message, listed in MST by send and inbox replies.
	/// </summary>
	public class MSGStatus
	{
	}
}
