/*
 * Wraps a first-part BaseTutorial for the enemy-army-appeared tutorial. It shows nothing for the
 * first 0.2 seconds and keeps BlockFiringProjectiles_AndDoNotStartBattle set from construction
 * until the base tutorial reports done.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;
using SEngine.Localization;
using FendeMex.Game.Tutorial;
using FendeMex.LandBattles.BattleBar;
using FendeMex.LandBattles.BattleStart;
using FendeMex.LandBattles.LandBattleEnvironmentData;
using FendeMex.LandBattles.LandBattleTutorial;
using FendeMex.LandBattles.SpecialAttack;
using FendeMex.TownMenu;

namespace FendeMex.LandBattles.LandBattleTutorials
{
    class BattleTutorial
    {
        BaseTutorial tutorialholder;
        /// <summary>
        /// Becomes true once Timer reaches 0.2 seconds; before that the tutorial is neither updated
        /// nor drawn.
        /// </summary>
        bool IsActive;
        float Timer;

        public BattleTutorial(Player player)
        {
            tutorialholder = new BaseTutorial(player, false);

            IsActive = false;
            landBattkleTutorialManager.BlockFiringProjectiles_AndDoNotStartBattle = true;
        }




        /// <summary>
        /// Returns the base tutorial's done flag. At 60 frames per second the 0.2 second delay
        /// lasts about 12 frames, and until then the method returns false.
        /// </summary>
        public bool UpdateBattleTutorial(ref float DeltaTime, Player player)
        {
            bool returner = false;

            float TimerLimit = 0.2f;
            if (Timer < TimerLimit)
            {
                Timer += DeltaTime;
                if (Timer >= TimerLimit)
                {
                    IsActive = true;
                }
            }


            if (IsActive == true)
            {


                returner = tutorialholder.UpdateBaseTutorial(ref DeltaTime, player);




                if (returner == true)
                {


                    // Releases the projectile and battle-start block set in the constructor, on
                    // the frame the tutorial finishes.
                    landBattkleTutorialManager.BlockFiringProjectiles_AndDoNotStartBattle = false;
                }

            }
            return returner;



        }


        public void DrawBattleTutorial(SpriteBatch pointspritebatch)
        {
            if (IsActive == true)
            {
                tutorialholder.DrawBaseTutorial(pointspritebatch);
            }
        }
    }
}
