/*
 * Shows the not-a-checkpoint rune when the attacked town's current wave is not a checkpoint. The
 * first time, unless ColoIsHere is set, it also shows a one-off tutorial about it. While the
 * tutorial runs, it freezes the rest of the frame through the ref DeltaTime and clears touch
 * input. Finishing the tutorial records it as shown on the player, so later constructions skip it.
 * Active guards every method, since the rune and tutorial objects exist only when set up here.
 */
using SEngine;
using FendeMex.Game.Tutorial;
using PixelCharacter.Speech;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Game.World.Data;

namespace FendeMex.BeachBattle.NotACheckpoint
{
    class NotACheckPointManager
    {
        public bool Active;
        bool TutorialIsActive;
        NotAcheckpointRune rune;
        TutorialForFirstBeach tutorials;
        bool BoatHasReached;


        public NotACheckPointManager(TownName townnameUnderAttack, bool ColoIsHere, Player player)
        {
            BoatHasReached = false;
            TutorialIsActive = false;

            if (!CheckPoints.IsThisAcheckPoint((int)townnameUnderAttack,TownMenu.World.WaveWrapManager.CurrentWave))
            {
                Active = true;
                if (!ColoIsHere)
                {
                    if (!player.stats.NEWTUTORIALS_Shown[(int)NEWTUTORIALS.ShownTownIsNotACHECKPOINT])
                    {
                        tutorials = new TutorialForFirstBeach();
                        TutorialIsActive = true;
                    }
                }

                rune = new NotAcheckpointRune();
            }
        }


        /// <summary>
        /// DeltaTime is passed by ref, so zeroing it here also zeroes the caller's value for the
        /// rest of the frame.
        /// </summary>
        public void UpdateNotACheckPointManager(ref float DeltaTime, Player player, bool BoatHassArrived)
        {
            if (Active)
            {
                if (TutorialIsActive)
                {
                    bool tutorialiscomplet = false;
                    // The tutorial waits for the boat; it first updates on the frame after
                    // BoatHassArrived becomes true.
                    if (!BoatHasReached)
                    {
                        BoatHasReached = BoatHassArrived;
                    }
                    else
                    {
                        tutorialiscomplet = tutorials.UpdateTutorialForFirstBeach(DeltaTime, player);
                    }
                    DeltaTime = 0f;
                    player.player.touchinput.EmptyTouchInput(true);
                    if (tutorialiscomplet)
                    {
                        TutorialIsActive = false;
                        player.stats.SetNewTutorialsShown(NEWTUTORIALS.ShownTownIsNotACHECKPOINT);
                    }
                }


                // Receives the zeroed DeltaTime while the tutorial runs, so the rune's colour
                // update gets no elapsed time.
                rune.UpdateNotAcheckpointRune(DeltaTime);
            }
        }


        public void DrawNotACheckPointManager(SpriteBatch pointspritebatch)
        {
            if (Active)
            {
                rune.DrawNotAcheckpointRune(pointspritebatch);
            }
        }

        public void PostDrawNotACheckpoint(SpriteBatch pointspritebatch)
        {
            if (Active)
            {
                if (TutorialIsActive)
                {
                    tutorials.DrawTutorialForFirstBeach(pointspritebatch);
                }
            }
        }
    }
}
