/*
 * Declares an empty class whose only member is a parameterless constructor.
 */
namespace FendeMex.LootUsage
{
    class WeaponRecipes
    {
		public WeaponRecipes()
		{

		}
    }
}
