/*
 * Holds no state and does nothing beyond construction.
 */
namespace FendeMex.TownMenu.RoutePicker.Mercenaries
{
	internal class MercenaryBoatManager
	{
		public MercenaryBoatManager()
		{
		}
	}
}
