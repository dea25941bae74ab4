/*
 * Runs the whole boat reveal screen after a boat or seat purchase. The constructor saves the
 * player, switches the game state, stores the camera position, and decides from the seat count
 * whether a boat or a seat was bought. It then builds the heading, the boats and the character and
 * snaps the camera onto the boat. Each update runs the world and then the sequencer for the
 * purchase kind, passing its one-frame flags to the boats, crew, camera and character. Once speech
 * is complete, a tap or back press fades back to the menu.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using PixelCharacter;
using PixelCharacter.Speech;
using SEngine;
using SEngine.Objects;

using FendeMex.Boats;
using FendeMex.GenericUI;
using FendeMex.Economy;
using FendeMex.LandBattles.SiegeTower;
using FendeMex.LandBattles.SiegeTower.UpgadeSiegeTower.ManagerSiegeTowerView;
using FendeMex.LandBattles;
using FendeMex.ExplodingFrontParticles;

using FendeMex.VikingCharacters.VillagePeople;
using FendeMex.TownMenu.World;


using FendeMex.TownMenu.BoatYard.BYardFrame.RevisedBYFrame;

namespace FendeMex.TownMenu.NewBoatReveal
{
    class NewBoatRevealManager
    {
        /// <summary>
        /// Keeps the camera origin and zoom from before the reveal in a static field, so they can
        /// be restored after it.
        /// </summary>
        internal static Vector3 LocationOfcameraBeforeShowingBoatReveal;
        internal static bool BoatSeatWasPurchased;
        internal static bool newBoatWasPurchased;

        /// <summary>
        /// A static flag set here for other code to read once the reveal has run.
        /// </summary>
        internal static bool ResetCameraFromViewingNewBoat;

        BoatHolder boatholder;
        public BoatRevealCharacterManager boatguy;

        NewBoatHeadingManager headingmanager;

        float StartBoatTransitionTimer;

        BoatSeatRevealSequencer boatrevealsequencer;
        NewBoatPurchasedSeqencer newboatrevealsequencer;
        BoatCrewManager boatcrewmanager;

        public NewBoatRevealManager(Player player)
        {
            RevisedBYframemanager.HasBeenToRevealManager = true;

            // The player is saved before the reveal runs.
            player.SaveThisPlayer(false, false);

            ResetCameraFromViewingNewBoat = true;
            Game1.gamestate = GameState.BoatReveal;
            Game1.nextgamestate = GameState.BoatReveal;
            LocationOfcameraBeforeShowingBoatReveal = Sengine.WorldOriginandScale;

            Vector2 PierOrigin = ScreenOriginData.GetScreenOriginForThisScreenType(MenuState.Pier);

            // Cancels any coin effects still running.
            ExplodingCoinsManager.instance.CancelAll();

            PlayerBoatData CurrentlySelectedBoat = player.boatdatamanager.GetMostRecentlySelectedBoatData();

            //if the boat has one seat, it must be a boat purchase
            if (CurrentlySelectedBoat.SeatsBuilt == 1)
            {
                BoatSeatWasPurchased = false;
                newBoatWasPurchased = true;
            }
            else
            {
                newBoatWasPurchased = false;
                BoatSeatWasPurchased = true;
               
            }

            //adds the text boxes 
            headingmanager = new NewBoatHeadingManager(BoatSeatWasPurchased, CurrentlySelectedBoat);

            //this adds the boat
            boatholder = new BoatHolder(CurrentlySelectedBoat, newBoatWasPurchased, player);

            //this adds the character and the dialogue
            boatguy = new BoatRevealCharacterManager(newBoatWasPurchased, headingmanager.IsAtMaxSeats, player);

            //set the camera to focus in on tie boat
            float BoatLength = boatholder.Newboat.FullBoatLength;

            // The zoom fits the boat into 512 units and never goes above 1. A 1024-long boat gives
            // 0.5, while a 400-long one would give 1.28 and is capped to 1.
            float ZoomLevel = 512 / BoatLength;
            ZoomLevel = Math.Min(1, ZoomLevel);
            // Camera X is the pier origin plus 150 plus half the boat length. It is hard-set here,
            // unlike the lerped zoom out later.
            CameraManager.HardSetCameraPosition(new Vector3(PierOrigin.X + 150 + (BoatLength*0.5f), PierOrigin.Y, ZoomLevel), false);
            
            StartBoatTransitionTimer = 0;

            // The seat sequencer is built for both purchase kinds but is only updated when a seat
            // was bought.
            boatrevealsequencer = new BoatSeatRevealSequencer();

            if (newBoatWasPurchased == true)
            {

                // The new-boat sequencer and the crew exist only for a new boat. The two purchase
                // flags are always opposite, so the else branch in the update and the
                // newBoatWasPurchased checks guard every use.
                newboatrevealsequencer = new NewBoatPurchasedSeqencer();

                // The crew is attached to the old boat, which sails away once they are all aboard.
                boatcrewmanager = new BoatCrewManager(boatholder.Oldboat, true, 3700, 100, 4100);
            }
        }

        public void UpdateNewBoatRevealManager(float DeltaTime, Player player)
        {
            MenuManager.worldmanager.UpdateWorldManager(DeltaTime, player);

            // The exit check is skipped while a screen fade runs, so a fade already begun is not
            // started again.
            if (Game1.screenfade.FadeActive == false)
            {
                if (boatguy.boatguy.SpeechIsComplete == true)
                {
                    // The tap that skipped the text was parked off-screen by the character, so
                    // that same tap cannot also close the screen.
                    if (player.player.touchinput.MultiTouchTapArray[0].X > 0 || player.inputmap.BackTapped)
                    {
                        //conusme the bakc button
                        player.inputmap.ConsumBackButton();

                        Game1.screenfade.BeginFade(true);
                        Game1.nextgamestate = GameState.Menu;
                    }
                }

            }

            //if its a seat related boat upgrade

            bool StartFadeNow =false;
            bool ThrowBoatNow=false;
            bool DoCameraZoomOutNow=false;
            bool StartTalkingNow=false;
            // Only the sequencer for this purchase kind runs, and flags that only the other one
            // sets stay false.
            if (BoatSeatWasPurchased == true)
            {
                boatrevealsequencer.UpdateBoatSeatRevealSequencer(DeltaTime,
                    out StartFadeNow, boatholder.FadeAlpha == 1,
                    out ThrowBoatNow,
                    out DoCameraZoomOutNow, out StartTalkingNow);
            }
            else//new boat purchase
            {
                bool StartArmyRunningNow=false;
                bool StartFishermenSailingNow=false;
                newboatrevealsequencer.UpdateNewBoatPurchasedSeqencer(DeltaTime,
                out StartArmyRunningNow, boatcrewmanager.ArmyIsAllInBoat, 
                out StartFishermenSailingNow,
                out ThrowBoatNow,
                out DoCameraZoomOutNow, out StartTalkingNow);

                if (StartArmyRunningNow == true)
                {
                    boatcrewmanager.Activate();
                }
                if (StartFishermenSailingNow == true)
                {
                    boatholder.SailAway();
                }
            }


            bool IsTalking= boatguy.UpdateBoatRevealCharacterManager(DeltaTime, player, StartTalkingNow);


            if (DoCameraZoomOutNow == true)
            {
                // The zoom returns to 1 at the current X and Y, and the sequencers wait for the
                // zoom to reach that target before talking starts.
                CameraManager.SetCameraPositionWithLerp(new Vector3(Sengine.WorldOriginandScale.X, Sengine.WorldOriginandScale.Y, 1), 0.5f, true);
            }

            //this is all the boat stuff
            StartBoatTransitionTimer += DeltaTime;

            boatholder.UpdateBoatHolder(DeltaTime, (boatguy.boatguy.BoatYardmanz.vLocation == boatguy.boatguy.BoatYardmanz.TargetLocation)&&(StartBoatTransitionTimer > 1.3f), StartFadeNow, ThrowBoatNow);

            //this is the text header
            headingmanager.UpdateNewBoatHeadingManager(DeltaTime);

            if (newBoatWasPurchased == true)
            {
                // The crew is updated against the old boat's position, which moves once it sails
                // away.
                boatcrewmanager.UpdateBoatCrewManager(DeltaTime, boatholder.Oldboat.BoatPosition);
            }
        }

        public void DrawNewBoatRevealManager(SpriteBatch pointspritebatch)
        {
            MenuManager.worldmanager.DrawWorldManager(pointspritebatch, Vector2.Zero);

            //draw the heading on the head 
            headingmanager.DrawNewBoatHeadingManager(pointspritebatch);

            //draw both boats underneath
                boatholder.PreDrawBoatHolder(pointspritebatch);

                // The crew is drawn between the boat holder's pre-draw and main draw, so it sits
                // between the boat layers.
                if (newBoatWasPurchased == true)
            {
                boatcrewmanager.DrawBoatCrewManager(pointspritebatch);
            }

                boatholder.DrawBoatHolder(pointspritebatch);

                //draw any character stuff 
                boatguy.DrawBoatRevealCharacterManager(pointspritebatch);
        }

    }
}
