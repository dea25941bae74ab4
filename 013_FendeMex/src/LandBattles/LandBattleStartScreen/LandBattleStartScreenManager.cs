/*
 * Wraps one BattleStartManager so that the battle start screen updates and draws only while
 * CurrentStageInLandBattle is 0.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelCharacter;
using SEngine;
using FendeMex.LandBattles.BattleStart;

using FendeMex.LandBattles.LandBattleCombat;
using FendeMex.LandBattles.LandBattleEnvironmentData;
using FendeMex.TownMenu;
using FendeMex.VikingCharacters;
namespace FendeMex.LandBattles.LandBattleStartScreen
{
    class LandBattleStartScreenManager
    {
        /// <summary>
        /// Created once per screen manager from the player passed to the constructor.
        /// </summary>
        BattleStartManager battlestartmanager;
   
        public LandBattleStartScreenManager(Player player)
        {
            battlestartmanager = new BattleStartManager(player);
        
        }





        /// <summary>
        /// At stage 0 this returns whatever the start manager reports about its screen being
        /// removed. At any other stage it returns true, so callers treat the start screen as
        /// already gone.
        /// </summary>
        public bool UpdateLandBattleStartScreenManager(float DeltaTime, Player player)
        {
            
                if (LandBattleLocationManager.CurrentStageInLandBattle == 0)
                {
                    bool StartScreenIsRemoved = battlestartmanager.UpdateBattleStartManager(DeltaTime, player);
                return StartScreenIsRemoved;
                }
            return true;
        }


        public void DrawLandBattleStartScreenManager(SpriteBatch pointspritebatch)
        {
            if (LandBattleLocationManager.CurrentStageInLandBattle == 0)
            {
                battlestartmanager.DrawBattleStartManager(pointspritebatch);
            }
        }
    }
}
