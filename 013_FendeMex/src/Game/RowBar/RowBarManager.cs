/*
 * Owns and sequences every part of the rowing bar for one run, at sea or in a land battle. The
 * constructor builds the shared target-zone table, the button, background, sweep pointer, slide
 * controller, chain and particles, and places the pointer's start from the background's position.
 * Each frame, UpdateRowBarManager passes touch state through the button, background and sweep
 * pointer. When the button is released on the bar, it asks the background which zone the pointer
 * stopped in and returns that zone to the caller. A miss also starts a short decaying shake, which
 * DrawRowBarManager adds to the bar's slide offset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;
using SEngine.Input;
using SEngine.Objects;
using System.Collections.Generic;
using FendeMex.Boats;
using FendeMex.Game.AttackButton;
using FendeMex.Game.Colossus;
using FendeMex.Game.HeroSpecials;
using FendeMex.Game.RowBar.Balancing;
using FendeMex.Game.RowBar.Chain;
using FendeMex.Game.RowBar.DrawableBar;
using FendeMex.Game.RowBar.SweepPointer;
using FendeMex.HeroInfo;
using FendeMex.LandBattles;
using FendeMex.LandBattles.BattleBar;
using FendeMex.TownMenu;
using FendeMex.TownMenu.RoutePicker;

namespace FendeMex.Game.RowBar
{
    class RowBarManager
    {
        public RowButton rowbutton;
        BoatType CurrentBoatType;
        public BarGameplayProgressRecord progressrecord;
        public BarBackground barbackground;
        SweepPointerManager sweepbarmanager;
        public RowBarOffsetController rowbaroffsetcontreoller;
        public ChainManager chainmanager;
        BarParticleManager particlemanager;
        public bool newbuttontouch;
        public Player m_player;
        /// <summary>
        /// Static, so every manager shares one table; each constructor rebuilds it, leaving the
        /// zones of the most recently built manager in place.
        /// </summary>
        internal static List<RowBarTargetZoneInfo> rowbartargets;
        bool IsForLandBattle;
        /// <summary>
        /// Oscillator sampled for the miss shake; SinMult scales its output and fades it out.
        /// </summary>
        SEngine.Objects.DualSinOscillator missshaker;
        float SinMult;
        public RowBarManager(Player player, bool _IsForLandBattle = false)
        {
            missshaker = new DualSinOscillator(18f, 14f,0.5f,1.0f);
            SinMult = 0.0f;
            IsForLandBattle = _IsForLandBattle;
            
            // Rebuilt before anything reads it, because the zone set depends on the player's hero
            // and on whether this is a land battle.
            RowBarTargetZoneInfo.SetUpRowBarTargets(ref rowbartargets, player, IsForLandBattle);
            particlemanager = new BarParticleManager();
            rowbutton = new RowButton(_IsForLandBattle);

            PlayerBoatData playerdata = player.GetMostRecentlySelectedBoatData();
            CurrentBoatType = playerdata.ThisBoatType;

            // The progress record is built before the background, which takes it as an argument.
            progressrecord = new BarGameplayProgressRecord(playerdata.ThisBoatType);
            barbackground = new BarBackground(CurrentBoatType, progressrecord, IsForLandBattle);
            // The pointer starts at the background's left offset plus the full bar length, which
            // is the right-hand end of the bar, and at sea sweeps left from there.
            sweepbarmanager = new SweepPointerManager(barbackground.MainOffset.X + RowBarData.FullBarLength, barbackground.MainOffset.Y, playerdata.ThisBoatType, IsForLandBattle, player);
            rowbaroffsetcontreoller = new RowBarOffsetController(IsForLandBattle);
            chainmanager = new ChainManager();

            newbuttontouch = false;
            m_player = player;


        }

       

        public void LandBattleRunComplete_LerpOff()
        {
            rowbaroffsetcontreoller.LerpOffRowBar();
        }
        /// <summary>
        /// Game over only slides the bar off screen, the same call LandBattleRunComplete_LerpOff
        /// makes.
        /// </summary>
        public void SetGameOver()
        {
        
            rowbaroffsetcontreoller.LerpOffRowBar();
        }

        /// <summary>
        /// Runs one frame of bar input and returns the zone hit this frame, or TargetZone.None when
        /// no stroke finished. The order matters. The slide offset is updated first so the button
        /// and background use this frame's position. The release flag is passed by ref so the
        /// tutorial and the sweep pointer can cancel or force it before the stroke is scored.
        /// </summary>
        public TargetZone UpdateRowBarManager(Player player, float DeltaTime)
        {
            TargetZone returnvaluetargetzone = TargetZone.None;

            rowbaroffsetcontreoller.UpdateRowBarOffsetController(DeltaTime);

            bool ButtonHasBeenReleaseOnBar = false;
            newbuttontouch = rowbutton.UpdateRowButton(player.player.touchinput, out ButtonHasBeenReleaseOnBar, DeltaTime, rowbaroffsetcontreoller.OffsetForBar, barbackground.CanFillBar, IsForLandBattle);
            if (ButtonHasBeenReleaseOnBar)
            {
                
                // While the rowing tutorial is on, the tutorial may veto the release through the
                // ref flag, so the stroke is not scored yet.
                if (FendeMex.Game.Tutorial.GameTutorialChecker.GameTutorialState == Tutorial.GameTutorialState.TeachRowing)
                {
                    Game.Tutorial.HoldTheButtonTutorial.CheckCanReleaseButton(ref ButtonHasBeenReleaseOnBar, barbackground, sweepbarmanager.CurrentXOffset, player);
                }

                
            }


            bool Missed;
            bool Vignette;
            // Missed and Vignette come out of the background and are handed to the sweep pointer
            // as its reset signal and its tap signal.
            barbackground.UpdatBarBackground(DeltaTime, newbuttontouch, ButtonHasBeenReleaseOnBar, CurrentBoatType, progressrecord, rowbutton.ButtonIsHeld, out Missed, player.player.touchinput, out Vignette, rowbaroffsetcontreoller.OffsetForBar, m_player, IsForLandBattle);




            // While the land-battle tutorial blocks scrolling, the pointer is frozen and is
            // neither updated nor drawn.
            if (FendeMex.LandBattles.LandBattleTutorials.landBattkleTutorialManager.BlockRowBarFromScrolling == false)
            {
                // In land battles the sweep pointer can set the release flag itself when its swing
                // ends, which scores a stroke without a real release.
                sweepbarmanager.UpdateSweepPointerManager(DeltaTime, newbuttontouch, ref ButtonHasBeenReleaseOnBar, Missed, progressrecord
                   , rowbaroffsetcontreoller.OffsetForBar, Vignette, IsForLandBattle);
            }

            particlemanager.UpdateBarParticleManager(sweepbarmanager.CurrentXOffset, rowbutton.ButtonIsHeld, DeltaTime);



            if (ButtonHasBeenReleaseOnBar)
            {
                int TargetZonePowerLevel = 0;
                // CompleteRow reads the pointer's offset, which stopped moving on release, to pick
                // the zone and its power level.
                returnvaluetargetzone = barbackground.CompleteRow(sweepbarmanager.CurrentXOffset, out TargetZonePowerLevel, player);

                if (returnvaluetargetzone == TargetZone.Miss)
                {

                    barbackground.DoMiss();
                   // do shake if missed
                   SinMult = 1.0f;


                }

               
                // The burst is placed at the pointer's offset minus 52 pixels from the button;
                // Miss and None get no particles because DoEvent has no branch for them.
                particlemanager.DoEvent(returnvaluetargetzone, sweepbarmanager.CurrentXOffset - 52f, TargetZonePowerLevel);
                barbackground.PlayerCompletedStroke(returnvaluetargetzone);
            }

            // The chain is updated every frame and receives None on frames where no stroke
            // finished.
            chainmanager.UpdateChainManager(DeltaTime, returnvaluetargetzone);

            if(SinMult > 0.0f)
            {
                // A miss sets SinMult to 1, and decay at 3 per second ends the shake in about 0.33
                // s; SinMult may end slightly below zero, which the > 0 checks treat as off.
                SinMult -= 3f * DeltaTime;
                missshaker.UpdateDualSinOscillator(DeltaTime);
            }

            return returnvaluetargetzone;

        }


        /// <summary>
        /// Draws the bar layers in order: background, sweep pointer, then the row button and chain
        /// (at sea only), and particles last so they sit on top. The miss shake is added to every
        /// layer's offset except the particles.
        /// </summary>
        public void DrawRowBarManager(SpriteBatch pointspritebatch, AttackButtonManager attackbuttonmanager)
        {
            Vector2 missoffset = Vector2.Zero;
            if(SinMult > 0.0f)
            {
                // Example: with SinMult at 0.5 and an oscillator offset of (0.2, -0.1), the bar
                // shifts by (1, -0.5) pixels.
                missoffset = missshaker.CurrentOffset * 10.0f * SinMult;
            }    

            barbackground.DrawBarBackground(pointspritebatch, rowbaroffsetcontreoller.OffsetForBar+missoffset, attackbuttonmanager, IsForLandBattle);
            if (FendeMex.LandBattles.LandBattleTutorials.landBattkleTutorialManager.BlockRowBarFromScrolling == false)
            {
                sweepbarmanager.DawSweepPointerManager(pointspritebatch, rowbaroffsetcontreoller.OffsetForBar + missoffset);
            }

            if (IsForLandBattle == false)
            {
                rowbutton.DrawRowButton(pointspritebatch, rowbaroffsetcontreoller.OffsetForBar + missoffset);
                chainmanager.DrawChainManager(pointspritebatch);
            }
            else
            {
            }

            particlemanager.DrawBarParticleManager(pointspritebatch);



        }
    }
}
