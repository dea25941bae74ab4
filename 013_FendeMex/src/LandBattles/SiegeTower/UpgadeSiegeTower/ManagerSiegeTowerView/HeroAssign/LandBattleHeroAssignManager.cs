/*
 * Adapts the PvP army assignment screen for land battles by owning one PVP_ArmyAssignmentManager
 * and forwarding construction, update and draw to it. Only its exit flag is passed back to the
 * caller.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using FendeMex.PVPRaid.PVP_ArmyAssignmentScreen;

namespace FendeMex.LandBattles.SiegeTower.UpgadeSiegeTower.ManagerSiegeTowerView.HeroAssign
{
    class LandBattleHeroAssignManager 
    {
        PVP_ArmyAssignmentManager pvpvarmyassignment;

        /// <summary>
        /// IsBoatArmy defaults to true and is passed straight on; hsdata goes into the wrapped
        /// manager's constructor by ref, with a trailing true flag.
        /// </summary>
        public LandBattleHeroAssignManager(Player player, ref HeroInfo.HSData hsdata, bool IsBoatArmy = true) : base()
        {
            pvpvarmyassignment = new PVP_ArmyAssignmentManager(player, IsBoatArmy, ref hsdata, true);
        }

        /// <summary>
        /// Returns the wrapped manager's ExitProcedure result for this frame.
        /// </summary>
        public bool UpdateLandBattleHeroAssignManager(Player player, float DeltaTime, HeroInfo.HSData hsdata)
        {
            bool ExitProcedure;
            bool RedoLimitNumbers;

            pvpvarmyassignment.UpdatePVP_ArmyAssignmentManager(player, DeltaTime, hsdata, out ExitProcedure, out RedoLimitNumbers);

            return ExitProcedure;
        }

        public void DrawLandBattleHeroAssignManager(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            pvpvarmyassignment.DrawPVP_ArmyAssignmentManager(pointspritebatch);
        }
    }
}
