/*
 * Always returns an empty string; login requests copy it into REG.
 */
namespace Spring.Comms.Core.Region
{
	public class RegionHelper
	{
		public static string GetRegionString()
		{
			var inRegionString = "";
			return inRegionString;
		}
	}
}
