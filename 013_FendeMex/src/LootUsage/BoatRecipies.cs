/*
 * Declares an empty class whose only member is a parameterless constructor.
 */
using FendeMex.Boats;
using FendeMex.Economy;

namespace FendeMex.LootUsage
{
	class BoatRecipies
	{
		public BoatRecipies()
		{
		}
	}
}
