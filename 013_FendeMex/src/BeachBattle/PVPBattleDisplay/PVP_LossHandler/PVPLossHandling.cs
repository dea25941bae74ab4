/*
 * Records how a PvP battle ended as three flags on player.livestats and acts on them afterwards.
 * Each Handle method sets all three flags, so at most one is true afterwards, and ally victory
 * clears them all. OnPVPComplete reads whatever flags the last Handle call left.
 */
namespace FendeMex.BeachBattle.PVPBattleDisplay.PVP_LossHandler
{
    class PVPLossHandling
    {
        internal static void HandleDraw(Player player)
        {
            player.livestats.WasNemesisLoss = false;
            player.livestats.WasPVPLoss = false;
            player.livestats.WasPVPDraw = true;
        }
        internal static void HandleNemesis(Player player)
        {
            player.livestats.WasNemesisLoss = true;
            player.livestats.WasPVPLoss = false;
            player.livestats.WasPVPDraw = false;
        }
        internal static void HandleLoss(Player player)
        {
            player.livestats.WasPVPLoss = true;
            player.livestats.WasNemesisLoss = false;
            player.livestats.WasPVPDraw = false;
        }
        /// <summary>
        /// With all three flags false, OnPVPComplete will cancel the ally.
        /// </summary>
        internal static void HandleAllyVictory(Player player)
        {
            player.livestats.WasPVPDraw = false;
            player.livestats.WasNemesisLoss = false;
            player.livestats.WasPVPLoss = false;
        }
        internal static void OnPVPComplete(Player player)
        {
            // A nemesis loss leaves the ally untouched. A plain loss turns the current opponent
            // into an ally, and a draw or a victory cancels any ally.
            if (player.livestats.WasNemesisLoss == false)
            {
                //Create an ally friend here as well our opponent!
                if (player.livestats.WasPVPLoss == true)
                {
                    player.playerpvpinfo.SetUpAllyFromCurrentOpponent();
                }
                else
                {
                    player.playerpvpinfo.CancelAlly();
                }
            }
        }
    }
}
