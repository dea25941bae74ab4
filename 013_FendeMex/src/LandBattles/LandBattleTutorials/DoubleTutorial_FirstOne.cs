/*
 * Runs the how-to-play tutorial as two BaseTutorial instances with a 0.5 second gap, tracked by
 * the PARTACTIVE state. When the first part reports done, the row bar scrolling component is
 * released and the wait begins. After the wait, a second-part BaseTutorial replaces the first. The
 * second part can't exit by taps and is force-exited once the battle bar damage multiplier rises
 * above 1. Only the second part's done flag is returned.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;
using SEngine.Localization;
using FendeMex.Game.Tutorial;
using FendeMex.TownMenu;

namespace FendeMex.LandBattles.LandBattleTutorials
{
        class DoubleTutorial_FirstOne
        {
            BaseTutorial howtoplay;

            PARTACTIVE partactive;
            /// <summary>
            /// Counts only in the waiting state and is never reset, so the wait happens once per
            /// instance.
            /// </summary>
            float Timer;

            public DoubleTutorial_FirstOne(Player player)
            {
                partactive = PARTACTIVE.FirstPart;
                howtoplay = new BaseTutorial(player);
            }




            public bool UpdateDoubleTutorial_FirstOne(ref float DeltaTime, Player player)
            {

                bool returner = false;

                if (partactive == PARTACTIVE.FirstPart)
                {
                    bool PARTREMOVED = howtoplay.UpdateBaseTutorial(ref DeltaTime, player);
                    if (PARTREMOVED == true)
                    {
                        partactive = PARTACTIVE.WaitingForSecondPart;
                        LandBattleTutorials.landBattkleTutorialManager.BlockRowBarScrollingComponentFromScrollingOnToSCreen = false;


                    }

                }
                else
                    if (partactive == PARTACTIVE.WaitingForSecondPart)
                {
                    Timer += DeltaTime;
                    if (Timer > 0.5f)
                    {
                        partactive = PARTACTIVE.SecondPart;
                        howtoplay = new BaseTutorial(player, true);
                    }
                }
                else
                 if (partactive == PARTACTIVE.SecondPart)
                {



                    // BlockExit is true, so taps never end this part. ForceExit is true whenever
                    // CurrentBattleIconStatus.DamageMult is above 1, and that is the one way to
                    // set Exiting here.
                    returner = howtoplay.UpdateBaseTutorial(ref DeltaTime, player, true, LandBattles.BattleBar.BattleBarIcons.CurrentBattleIconStatus.DamageMult > 1);
                }


                return returner;
            }

        





            public void DrawDoubleTutorial_FirstOne(SpriteBatch pointspritebatch)
            {
                // Nothing is drawn during the 0.5 second gap between the parts.
                if (partactive == PARTACTIVE.FirstPart || partactive == PARTACTIVE.SecondPart)
                {
                    howtoplay.DrawBaseTutorial(pointspritebatch);
                }
            }




            enum PARTACTIVE
            {
                FirstPart,
                WaitingForSecondPart,
                SecondPart,
            }

        }
    
}
