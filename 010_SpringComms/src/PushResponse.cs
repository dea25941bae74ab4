/*
 * Plain holder with two string properties, Res and Hdr, for JSON mapping.
 */
namespace Spring.Comms
{
	public class PushResponse
	{
		public string Res { get; set; }
		public string Hdr { get; set; }

		public PushResponse()
		{
		}
	}
}
