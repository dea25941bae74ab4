/*
 * Wraps the PvP attack HUD, passing its update and draw straight through and turning its exit
 * request into a one-time result. BeginFireingAtEachOtherNow and StartDetonatingLootNow are filled
 * by the HUD and handed back to the caller unchanged.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.BeachBattle.PVPBattleDisplay.AttackHUD;
using FendeMex.Game;
using FendeMex.Gashapon.GashaponCalculator;
using FendeMex.TownMenu.World.MainLayer;
using GashaponCalculator = FendeMex.Gashapon.GashaponCalculator;
namespace FendeMex.BeachBattle.PVPBattleDisplay
{
    class PVPBattleDisplayManager
    {
        public AttackHUDManager attackHUDmanager;

        /// <summary>
        /// Exit latch: set the first time the HUD asks to exit and never cleared, so one instance
        /// reports an exit at most once.
        /// </summary>
        bool ExitingBackToTown;
        public PVPBattleDisplayManager(Player player)
        {
            attackHUDmanager = new AttackHUDManager(player, false);
        }
        public bool UpdatePVPBattleDisplayManager(float DeltaTime, out bool BeginFireingAtEachOtherNow, bool FightComplete, bool PlayerWonBattle, bool WasDraw, Player player, out bool StartDetonatingLootNow, FendeMex.Gashapon.GashaponCalculator.GachaGen gachagen)
        {
            bool ExitBattle = false;
            attackHUDmanager.UpdateAttackHUDManager(DeltaTime, out BeginFireingAtEachOtherNow, FightComplete, PlayerWonBattle, WasDraw, player, out ExitBattle, out StartDetonatingLootNow, gachagen, false);

            // The HUD may report ExitBattle on many frames. Only the first returns true; later
            // ones return false, like a normal frame.
            if (ExitBattle == true)
            {
                if (ExitingBackToTown == false)
                {
                    ExitingBackToTown = true;
                    return true;
                }
                return false;
            }

            return false;
        }
        public void DrawPVPBattleDisplayManager(SpriteBatch pointspritebatch)
        {
            attackHUDmanager.DrawAttackHUDManager(pointspritebatch, Vector2.Zero);
        }
    }
}
