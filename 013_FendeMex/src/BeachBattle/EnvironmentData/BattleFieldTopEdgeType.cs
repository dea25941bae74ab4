/*
 * Count is 3, the three edge types above it; None (4) and PVP_Rad (5) sit beyond it.
 */
namespace FendeMex.BeachBattle.EnvironmentData
{
	enum BattleFieldTopEdgeType
	{
		YellowGrass,
		Grass,
		DullGrass,
		Count,
		None,
		PVP_Rad
	}
}
