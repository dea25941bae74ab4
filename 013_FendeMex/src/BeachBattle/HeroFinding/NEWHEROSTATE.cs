/*
 * Three hero states; NONE is last (2), so the default value is RETURNING_TO_BOAT.
 */
namespace FendeMex.BeachBattle.HeroFinding
{
	enum NEWHEROSTATE
	{
		RETURNING_TO_BOAT,
		LANDED_ON_BOAT,
		NONE
}
}
