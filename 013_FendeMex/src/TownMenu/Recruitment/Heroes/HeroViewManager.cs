/*
 * Runs the hero recruitment screen: a hero frame, a scrolling list of hero icons, a detail view,
 * hero select buttons, two swap buttons and a soul stone counter, all slid in and out horizontally
 * together. Each frame, UpdateHeroViewManager sends touch input either to an open detail tab or to
 * the frame, drag controller, icons and buttons in turn, and it returns true once an exit slide is
 * almost finished. The update clears ExtraOffsetHasBeenSet so that the next PreDrawHeroViewManager
 * or DrawHeroViewManager rebuilds ExtraOffset. That way hit testing and drawing share one offset.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

using FendeMex.TownMenu.Recruitment.WeaponsAssignment;
using SEngine.Input;
using FendeMex.TownMenu.Recruitment.Heroes.HeroButtons;
using FendeMex.TownMenu.Recruitment.Heroes.HeroIcons;
using FendeMex.HeroInfo;

using FendeMex.TutorialSystem.TownMenuTutorial;

using FendeMex.TownMenu.Recruitment.Heroes.HeroDetailView;

using FendeMex.TownMenu.Recruitment.Heroes.HeroDetailTab;

using FendeMex.LevelUpView;


namespace FendeMex.TownMenu.Recruitment.Heroes
{
    class HeroViewManager
    {
        SwapButton swapToWeaponsButton;

        SwapButton SwapToRecruitButton;

        LerpHandler_Float lerper;

        /// <summary>
        /// Horizontal slide offset copied from lerper each update: 1024 means off screen to the
        /// right and 0 means fully in place.
        /// </summary>
        Vector2 CurrentOffset;

        Vector2 FramePosition;

        HeroViewFrame heroviewframe;


        /// <summary>
        /// Combined draw offset (caller offset + slide offset + frame position), computed at most
        /// once per update cycle by SetUpOffset and reused by every update and draw call until the
        /// flag is cleared.
        /// </summary>
        Vector2 ExtraOffset;
        bool ExtraOffsetHasBeenSet;

      

        HeroIconManager heroiconmanager;

        public bool IsExiting;

        HeroWeaponDragController dragcontroller;

      
        HeroSelectButtonManager herobuttons;

        HeroDetailViewManager herodetailviewmanager;

        SouldStoneHUDManager soulstonedisplay;

        HeroDetailTabManager herotab;

        bool TabIsActive;


        Vector2 WideScrrenOffsetForIcons;


        /// <summary>
        /// Remembered so the evolution return path can re-select the hero after a frame in which no
        /// icon was tapped.
        /// </summary>
        HEROTYPE LastSelectedherotype;

        TutorialPointers tutorialpointers;

        public HeroViewManager(float ParentScale, Player player, bool IsFirstRun, ref HSData hsdata)
        {
            this.heroviewframe = new HeroViewFrame(ParentScale, false);
            this.herodetailviewmanager = new HeroDetailViewManager(ParentScale, player);

            this.FramePosition = new Vector2(83, 237) * ParentScale;
            // Only X keeps the scaled 83; Y is replaced so the frame sits 170 scaled units above
            // the floor line, adjusted for screen ratio.
            this.FramePosition.Y = Sengine.ReferenceScreenRes.Y - SceneData.PixelScale * SceneData.FloorHeight;
            this.FramePosition.Y -= 170.0f * SceneData.PixelScale * Sengine.ScreenRatioUpwardsMultiplier.Y * Sengine.UltraWideSreenDownardsMultiplier;

            this.swapToWeaponsButton = new SwapButton(ParentScale, true);
            this.SwapToRecruitButton = new SwapButton(ParentScale, false);

            this.lerper = new LerpHandler_Float();
            this.CurrentOffset = new Vector2(1024.0f, 0);

            float IconsWidthOut; float iconsHeightOut;
            this.heroiconmanager = new HeroIconManager(player,  ParentScale, false, ref hsdata, out  IconsWidthOut, out  iconsHeightOut, false, false);
            // The larger of the icon set's width and height, less 45% of the reference screen
            // height, becomes the drag controller's initial target; any value of -1 or below gives
            // 0, which means no forced target.
            float LevelDif = Math.Max(IconsWidthOut, iconsHeightOut);
            if (LevelDif > -1)
            {
                LevelDif -= Sengine.ReferenceScreenRes.Y * 0.45f;
                
            }
            else
            {
                LevelDif = 0;
            }
          

            // The icon height limit is reduced by 350 before it is passed in, so MaxDrag (icon
            // height minus box height) is 350 smaller than the raw difference.
            this.dragcontroller = new HeroWeaponDragController(this.heroviewframe.DrawRect.Height * this.heroviewframe.scale, heroiconmanager.FullheightOfAllIcons -350, this.heroviewframe.vLocation, new Vector2(heroviewframe.DrawRect.Width, heroviewframe.DrawRect.Height) * this.heroviewframe.scale, LevelDif, true);

            // A first visit only resets the swap buttons; a return visit starts the 1024→0
            // slide-in.
            if (IsFirstRun)
            {
                SetUpForFirstScreenAccess();
            }
            else
            {
                BringBackOn(true);
            }

            this.herobuttons = new HeroSelectButtonManager(this.FramePosition.Y);



            // Scrolls so that the auto-selected hero is visible, keeping 140 units of slack: a
            // returned 400 gives a target of -260, and anything up to 140 gives 0.
            float GoBackDrag = this.heroiconmanager.AutoSelectActiveHero(player);
            if (GoBackDrag > 140.0f)
            {
                GoBackDrag -= 140.0f;
            }
            else
            {
                GoBackDrag = 0;
            }


            // Zeroing this first means the target is exactly -GoBackDrag, and it replaces the
            // target set by the drag controller's constructor.
            this.dragcontroller.ExtraForScreenRatio = 0;
            this.dragcontroller.SetNewDrag(-GoBackDrag + this.dragcontroller.ExtraForScreenRatio);



            this.soulstonedisplay = new SouldStoneHUDManager(player);

            this.TabIsActive = false;

            // Pointers exist only while a town tutorial is active; every use below is behind a
            // tutorial check.
            if (TownTutorialManager.activetowntutorial != ActiveTownTutorial.None)
            {
                this.tutorialpointers = new TutorialPointers();
            }

            // Equals 100 × the upward screen ratio multiplier − 100, e.g. a multiplier of 1.2
            // gives Y = 20 and a multiplier of 1 gives 0.
            this.WideScrrenOffsetForIcons = Vector2.Zero;
            this.WideScrrenOffsetForIcons.Y += 100.0f* Sengine.ScreenRatioUpwardsMultiplier.Y;
            this.WideScrrenOffsetForIcons.Y -= 100.0f;
        }


        public void SetUpForFirstScreenAccess()
        {
            this.swapToWeaponsButton.initializeonNewScreen();
            this.SwapToRecruitButton.initializeonNewScreen();
        }

        public void BringBackOn(bool ForceReset)
        {
            // Slides from 1024 (off to the right) to 0 at speed 3; ForceReset is passed through to
            // the lerper.
            this.lerper.SetLerp(ForceReset, 1024.0f, 0, 3.0f);
        }

        public bool UpdateHeroViewManager(float DeltaTime, Player player, out bool ActivateTipText, HSData hsdata)
        {                        
            // Clears touch input before any child reads it, so while buttons block input nothing
            // below reacts to touches.
            if (HeroSelectButtonManager.BlockAllInput)
            {
                player.player.touchinput.EmptyTouchInput(false);

            }

            bool ProgressForward = false;


            

            ActivateTipText = false;

            

            // While the tab is open it alone gets the update; on the frame it closes, the normal
            // screen below also runs.
            if (this.TabIsActive)
            {
                bool exitfromthistab = this.herotab.UpdateHeroDetailTabManager(player, DeltaTime);
                if (exitfromthistab)
                {                    
                    this.TabIsActive = false;
                }
            }

            if (this.TabIsActive == false)
            {
                // The first frame update (override true) decides whether a drag began in the
                // frame, which the drag controller then uses instead of its own hit test.
                bool ForceDragStartedInFrame = this.heroviewframe.UpdateHeroViewFrame(player.player.touchinput, this.ExtraOffset, true);

                this.dragcontroller.UpdateHeroWeaponDragController(player.player.touchinput, this.ExtraOffset, true, ForceDragStartedInFrame);
                // Forces the next draw call to rebuild ExtraOffset from the new slide offset.
                this.ExtraOffsetHasBeenSet = false;

                this.lerper.UpdateLerpHandler(DeltaTime);
                CurrentOffset = new Vector2(this.lerper.Value, 0);

                // The frame is updated a second time in its other mode; this result is what the
                // icons use and what decides whether input is cleared at the end.
                ForceDragStartedInFrame = this.heroviewframe.UpdateHeroViewFrame(player.player.touchinput, this.ExtraOffset, false);

                bool TapSwapToWeaponsButton = this.swapToWeaponsButton.UpdateSwapButton(Vector2.Zero, player, DeltaTime);
                bool TapSwapToRecruitButton = this.SwapToRecruitButton.UpdateSwapButton(Vector2.Zero, player, DeltaTime);


                HEROTYPE RelevantHeroSelected;
                // Icons are hit tested at the same sum of offsets that PreDrawHeroViewManager
                // draws them at, so taps line up with what is shown.
                this.heroiconmanager.UpdateHeroIconManager(player.player.touchinput, this.WideScrrenOffsetForIcons + this.ExtraOffset + this.dragcontroller.CurrentOffset, DeltaTime, ForceDragStartedInFrame, hsdata, out RelevantHeroSelected, player);



                if (RelevantHeroSelected != HEROTYPE.None)
                {
                    this.LastSelectedherotype = RelevantHeroSelected;

                    // Clears the hero's "new" marker in the player data and, if that succeeded, on
                    // its icon as well.
                    if (player.herostatusinfo.TryToCancelNewStatus((int)RelevantHeroSelected))
                    {
                        this.heroiconmanager.CancelNewStatus((int)RelevantHeroSelected);
                    }

                    this.herobuttons.PlayerTappedThisHero((int)RelevantHeroSelected, player, hsdata);

                    if (FlagSettings.UseNewHeroTabInHeroView)
                    {
                        this.herotab = new HeroDetailTabManager(RelevantHeroSelected, player);
                        this.TabIsActive = true;
                    }


                }

                int HeroPurchased;
                this.herobuttons.UpdateHeroButtonManager(player, DeltaTime, this.herodetailviewmanager.detailviewframe.herotextmangr.herotextdragcontroller.CurrentOffset.Y, out HeroPurchased);

                // -1 means no purchase this frame; otherwise the value is the purchased hero's
                // index, which is ticked and saved right away.
                if (HeroPurchased > -1)
                {
                    heroiconmanager.SetUpSelectedTick(HeroPurchased);
                    player.SaveThisPlayer(false, false);
                }



                // A static flag raised by the level up view is used only once: it re-checks
                // evolution icons and re-taps the last selected hero, which also feeds the detail
                // view below.
                if (LevelUpViewManager.CheckEvolution_HackOnReturnToPreviousView)
                {
                    LevelUpViewManager.CheckEvolution_HackOnReturnToPreviousView = false;
                    RelevantHeroSelected = LastSelectedherotype;
                    this.heroiconmanager.CheckEvolutionIcons(player, hsdata);
                    this.herobuttons.PlayerTappedThisHero((int)RelevantHeroSelected, player, hsdata);
                }

                ActivateTipText = this.herodetailviewmanager.UpdateDetailViewManager(DeltaTime, RelevantHeroSelected, player, this.ExtraOffset, herobuttons.ExtraForDetailView);


                if (ForceDragStartedInFrame)
                {
                    player.player.touchinput.EmptyTouchInput(false);
                    //i dont like this but werid that you enter herodetail view if you tap anywhere thats not an icon or the textbox, or an equip button
                }



                if (TapSwapToWeaponsButton || TapSwapToRecruitButton)
                {
                    // IsExiting stops a second tap from restarting the slide-out or changing the
                    // next screen type.
                    if (!this.IsExiting)
                    {
                        if (TapSwapToWeaponsButton)
                        {
                            RecruitmentOverlayManager.nextrecruitscreentype = RecruitButtonType.Weapons;


                        }
                        else
                        {
                            RecruitmentOverlayManager.nextrecruitscreentype = RecruitButtonType.Recruit;

                        }

                        player.annalyicsSaveFlags.ExitedHeroShopAfterUse();


                        this.IsExiting = true;
                        this.herodetailviewmanager.LerpOn(true);
                        // Reverses the slide to go from 0 to 1024, pushing the whole view off to
                        // the right.
                        this.lerper.SetLerp(false, 0, 1024.0f, 3.0f);
                        this.soulstonedisplay.Exit();
                    }
                }

                if (this.IsExiting)
                {



                    // Ends at 1000 rather than 1024, so the caller moves on a little before the
                    // slide finishes.
                    if (this.lerper.Value >= 1000)
                    {

                        ProgressForward = true;

                    }
                }


                this.soulstonedisplay.UpdateSouldStoneHUDManager(DeltaTime, player);

                if (TownTutorialManager.activetowntutorial != ActiveTownTutorial.None)
                {
                    this.tutorialpointers.UpdateTutorialPointers(this.heroiconmanager, DeltaTime);
                }
            }


            return ProgressForward;
        }

        /// <summary>
        /// Slides the buttons and soul counter away but does not set IsExiting, so the update never
        /// returns true from this path.
        /// </summary>
        public void PlayerIniatedExitBackToTown()
        {

            this.swapToWeaponsButton.LerpOffFinalExit();
            this.SwapToRecruitButton.LerpOffFinalExit();
            this.soulstonedisplay.Exit();
        }

        /// <summary>
        /// Also clamps X so that the frame's left edge plus the offset is never right of the
        /// swap-to-weapons button: a frame at 100 with offset 950 and the button at 1000 gives
        /// 1050, so 50 is removed and the offset becomes 900.
        /// </summary>
        void SetUpOffset(Vector2 MainOffset)
        {
            if (!this.ExtraOffsetHasBeenSet)
            {
                this.ExtraOffsetHasBeenSet = true;
                this.ExtraOffset = MainOffset + this.CurrentOffset + this.FramePosition;

                if (this.heroviewframe.vLocation.X + this.ExtraOffset.X > this.swapToWeaponsButton.vLocation.X)
                {
                    this.ExtraOffset.X -= ((this.heroviewframe.vLocation.X + this.ExtraOffset.X) - this.swapToWeaponsButton.vLocation.X);

                }
            }
        }

        public void PreDrawHeroViewManager(SpriteBatch pointspritebatch, Vector2 MainOffset)
        {
            SetUpOffset(MainOffset);

            this.heroviewframe.PreDrawHeroViewFrame(pointspritebatch, this.ExtraOffset);

            this.heroiconmanager.DrawHeroIconManager(pointspritebatch, this.ExtraOffset + this.dragcontroller.CurrentOffset + this.WideScrrenOffsetForIcons);

           


            // The detail view gets only MainOffset, not ExtraOffset, so it is positioned apart
            // from the frame and icons.
            this.herodetailviewmanager.PreDrawDetailViewManager(pointspritebatch, MainOffset, this.herobuttons);

            if (TownTutorialManager.activetowntutorial == ActiveTownTutorial.EquipHero_Seqyn_SeaBattle)
            {
                // Drawn in both passes (false here, true in DrawHeroViewManager) at the icons'
                // scrolled offset without the widescreen term.
                this.tutorialpointers.DrawTutorialPointerOnSewyn(pointspritebatch, this.ExtraOffset + this.dragcontroller.CurrentOffset, MainOffset, false);
            }

        }

        public void DrawHeroViewManager(SpriteBatch pointspritebatch, Vector2 MainOffset)
        {
            SetUpOffset(MainOffset);

            this.heroviewframe.DrawHeroViewFrame(pointspritebatch, this.ExtraOffset);




            this.herodetailviewmanager.DrawDetailViewManager(pointspritebatch, MainOffset);





            this.swapToWeaponsButton.DrawSwapButton(pointspritebatch);
            this.SwapToRecruitButton.DrawSwapButton(pointspritebatch);



            this.soulstonedisplay.DrawSouldStoneHUDManager(pointspritebatch, MainOffset);


            // Drawn after the other parts so the tab appears over them.
            if (this.TabIsActive)
            {
                this.herotab.DrawHeroDetailTabManager(pointspritebatch);
            }


            if (TownTutorialManager.activetowntutorial == ActiveTownTutorial.EquipHero_Seqyn_SeaBattle)
            {
                this.tutorialpointers.DrawTutorialPointerOnSewyn(pointspritebatch, this.ExtraOffset + this.dragcontroller.CurrentOffset, MainOffset, true);
            }

        }
    }
}
