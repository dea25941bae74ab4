/*
 * Ground choices for a land battle scene, LushGrassGround = 0 to GhostSandGround = 12, with None
 * at 13.
 */
namespace FendeMex.LandBattles.LandBattleEnvironmentData.Ground
{
    enum LandBattleGround
    {

 	 	LushGrassGround,
        CliffyGround,
        MossyForestGround,
        DarkForestGround,
        SandyGround,
        DullSandyGround,
        DesertCastleGround,
        CastleBrickGround,
        RedCastleBrickGround,
        MudGround,
        HazyGround,
        GrayBrickGround,
        GhostSandGround,
        None

     }

}
