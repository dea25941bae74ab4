/*
 * Outer JSON envelope of each server reply; Res carries the encrypted payload.
 */
namespace Spring.Comms
{
	public class DefaultResponse
	{
		public string Res { get; set; }

		public DefaultResponse()
		{
		}
	}
}
