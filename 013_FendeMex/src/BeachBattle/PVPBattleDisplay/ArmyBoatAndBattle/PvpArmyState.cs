/*
 * Six army states for the PVP battle display, numbered 0 to 5 in order.
 */
namespace FendeMex.BeachBattle.PVPBattleDisplay.ArmyBoatAndBattle
{
	enum PVPArmyState
	{
		WAITING_TO_JUMP_OUT_OF_BOAT_AND_ASSEMBLE,
		JUMP_OUT_AND_ASSEMBLE_ARMY,
		ATTACK,
		DONE_ATTACKING,
		RETURN_TO_BOAT,
		BOAT_RETURNS,
	}
}
