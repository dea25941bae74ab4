/*
 * Seven critical outcomes; NoCritical is 0 and the default value, and Miss is last at 6.
 */
namespace FendeMex.Game.PlayerProjectileSystem.Criticals
{
	enum CriticalType
	{
		NoCritical,
		MediumCritical,
		GreatCritical,
		PerfectCritical,
		HeroSpecial_MassiveDamage,
		VehicleMultipler,
		Miss
	}
}
