/*
 * Static switches for land-battle skills, set from a loaded player. The extra attack is always on.
 * Critical needs at least one win and its tutorial shown. Evade and bar speed each need at least
 * two wins and their own tutorial shown. SetAfterLoadingPlayer only ever switches flags on.
 * Replenish-a-troop and special keep their initial false.
 */
namespace FendeMex.LandBattles
{
    class TargetZoneManager
    {


        internal static void SetAfterLoadingPlayer(Player player)
        {


            LandBattle_ExtraAttack_Enabled = true;


            int NumbersWon = player.stats.LandBattlesWon;


            // For example, with one win only the critical can be enabled; evade and bar speed need
            // LandBattlesWon above 1.
            if (NumbersWon > 0 && player.stats.IsNewTutorialShown(NEWTUTORIALS.LandBattleSkill_Revealed_Citical))
            {
                LandBattle_ExtraCritical_Enabled = true;
            }


            if (NumbersWon > 1 && player.stats.IsNewTutorialShown(NEWTUTORIALS.LandBattleSkill_RevealedShield))
            {
                LandBattle_ExtraEvade_Enabled = true;
            }


            if (NumbersWon > 1 && player.stats.IsNewTutorialShown(NEWTUTORIALS.LandBattleSkill_RevealedSpeedUp))
            {
                LandBattle_ExtraBarSpeed_Enabled = true;
            }



        }





      internal static   bool LandBattle_ExtraAttack_Enabled = true;

      internal static bool LandBattle_ExtraCritical_Enabled = false;

      internal static bool LandBattle_ExtraEvade_Enabled = false;

      internal static bool LandBattle_ExtraBarSpeed_Enabled = false;

      internal static bool LandBattle_ReplenishATroop_Enabled = false;

      internal static bool LandBattle_Special_Enabled = false;
    }
}
