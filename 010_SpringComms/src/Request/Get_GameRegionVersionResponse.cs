/*
 * Response to Get_GameRegionVersion; V holds the returned string value.
 */
namespace Spring.Comms.Request
{
	public class Get_GameRegionVersionResponse : DataPacket
	{
		public string V { get; set; }

		public Get_GameRegionVersionResponse ()
		{
		}
	}
}
