/*
 * Moves the town camera between side-by-side pages as the player drags, and decides which page the
 * camera settles on. Each update first applies any page forced by a shortcut. Unless BlockMenuDrag
 * is set or a shortcut press is pending, it then makes the camera follow the finger while a drag
 * is active. When the finger lifts, the camera snaps either to the current page or to a neighbour,
 * depending on whether it was dragged past a 50-unit tolerance, after tutorial and unlock rules
 * have redirected that choice. AutoTransitionActive then ignores touches until the camera reaches
 * its target.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework;


namespace FendeMex.TownMenu
{
    class MenuPositionHandler
    {

        /// <summary>
        /// Distance in world X that the camera target must move past the current page origin before
        /// a release switches to the neighbouring page.
        /// </summary>
        static float Tollerance = 50;
        /// <summary>
        /// Swipes are reported only on release, and the shared BlockMenuDrag flag is cleared, so
        /// each new handler starts with dragging allowed.
        /// </summary>
        public MenuPositionHandler(SEngine.Input.TouchInput touchinput)
        {
            touchinput.RegisterSwipesOnReleaseOnly = true;
            PlayerIsDragging = false;
            AutoTransitionActive = false;
            MenuPositionHandler.BlockMenuDrag = false;

        }

        /// <summary>
        /// Static and shared: while it is true, only the shortcut override part of the update runs,
        /// so pages neither follow drags nor snap.
        /// </summary>
        internal static bool BlockMenuDrag = false;


        public void UpdateMenuPositionHandler(SEngine.Input.TouchInput touchinput, Player player)
        {

            // Runs before the BlockMenuDrag check, so a shortcut can move the camera even while
            // dragging is blocked. The forced state is reset to None so it is applied only once.
            if (TownShortcut_OverrideManager.ForceToThisMenuState != MenuState.None)
            {
                Vector2 screenorigin = FendeMex.TownMenu.World.ScreenOriginData.GetScreenOriginForThisScreenType(TownShortcut_OverrideManager.ForceToThisMenuState);
                // The stored state is the SetUp variant of the forced page; for example, BoatYard
                // is stored as BoatYardSetUp.
                menuStateManager.menustate = menuStateManager.GetThisStateToSetUpState(TownShortcut_OverrideManager.ForceToThisMenuState);
                TownShortcut_OverrideManager.ForceToThisMenuState = MenuState.None;
                // Keeps the current target Z and lerps X and Y to the forced page's origin at
                // speed 9.
                SEngine.CameraManager.SetCameraPositionWithLerp(new Vector3(screenorigin.X, screenorigin.Y, SEngine.Sengine.TargetWorldOriginandScale.Z), 9, false);


                // This runs after the new target is set, so a different current X means the camera
                // is still travelling; its present X is recorded in the static fields used for
                // hero positions.
                if (SEngine.Sengine.TargetWorldOriginandScale.X != SEngine.Sengine.WorldOriginandScale.X)
                {
                    LastMenuPosition_WhenShortCutSelected = SEngine.Sengine.WorldOriginandScale.X;
                    UseSHortCutPositionToSetUpHeroPositions = true;
                }


            }





            if (!BlockMenuDrag)
            {
                if (FendeMex.TownMenu.ShortCuts.ShortCutmanager.lastshortcutpressed == ShortCuts.SHORTCUT.None)
                {
                    if (touchinput.DragActive)
                    {
                        // Signed drag distance from the current page's origin. For example, a
                        // target X of 2350 on BoatYard (origin 2200) gives 150.
                        DragXOffsetFromNearestMenuLocation = SEngine.Sengine.TargetWorldOriginandScale.X - TownMenu.World.ScreenOriginData.GetScreenOriginForThisScreenType(menuStateManager.menustate).X;

                    }
                    else
                    {
                        DragXOffsetFromNearestMenuLocation = 0;

                    }




                    // The title screen is never dragged or snapped.
                    if (menuStateManager.menustate != MenuState.Title)
                    {


                        if (touchinput.SwipeLeft || touchinput.SwipeRight)
                        {

                        }




                        if (AutoTransitionActive == false)
                        {

                            // A drag is followed only when the camera's current Y is at or above
                            // DefaultY, with a 0.0001 margin. This stops drags while the camera
                            // sits lower, as it does at the Title origin.
                            if (touchinput.DragActive && SEngine.Sengine.WorldOriginandScale.Y > TownMenu.World.ScreenOriginData.DefaultY - 0.0001f)
                            {
                                PlayerIsDragging = true;
                                // The target moves opposite to the finger's movement this frame,
                                // so the content tracks the finger; lerp speed 3 smooths the
                                // motion.
                                SEngine.CameraManager.SetCameraPositionWithLerp(new Vector3(SEngine.Sengine.TargetWorldOriginandScale.X - touchinput.DragVectorThisFrame.X, SEngine.Sengine.TargetWorldOriginandScale.Y, SEngine.Sengine.TargetWorldOriginandScale.Z), 3, false);
                            }
                            else
                            {
                                if (AutoTransitionActive == false && SEngine.Sengine.WorldOriginandScale.Y > TownMenu.World.ScreenOriginData.DefaultY - 0.0001f)
                                {
                                    // PlayerIsDragging is set only during a followed drag, so the
                                    // snap decision below runs once, on the first update after the
                                    // finger lifts.
                                    if (PlayerIsDragging)
                                    {
                                        PlayerIsDragging = false;
                                        Vector2 ScreenOriginForThisScreenType = TownMenu.World.ScreenOriginData.GetScreenOriginForThisScreenType(menuStateManager.menustate);

                                        MenuState Newmenustate = menuStateManager.menustate;
                                        if (menuStateManager.lastmenustate == MenuState.CampFire && Audio.MusicManager.CurrentlyPlayingSong == Audio.SongTitle.IntroTrack)
                                        {
                                            Audio.MusicManager.BeginFadeOut(2.0f, Audio.SongTitle.RandomMenu);
                                        }


                                        // Example on CampFire (origin X 0): a released target X of
                                        // 70 picks BoatYard, -70 picks TownHub, and 30 stays on
                                        // CampFire.
                                        if (SEngine.Sengine.TargetWorldOriginandScale.X > ScreenOriginForThisScreenType.X + Tollerance)
                                        {
                                            Newmenustate = GetMenuStateNextToThisOne(true, menuStateManager.menustate);
                                        }
                                        else if (SEngine.Sengine.TargetWorldOriginandScale.X < ScreenOriginForThisScreenType.X - Tollerance)
                                        {
                                            Newmenustate = GetMenuStateNextToThisOne(false, menuStateManager.menustate);
                                        }
                             
                                        



                                        //Tutorial level restrictions
                                        if (player.stats.TotalRaidsAttempted == 0)
                                        {
                                            // Before any raid, BoatYard and TownHub are off
                                            // limits. A move to BoatYard goes to Pier instead, or
                                            // back to CampFire when starting from Pier, and a move
                                            // to TownHub returns to CampFire.
                                            if (Newmenustate == MenuState.BoatYard)
                                            {
                                                if (menuStateManager.menustate == MenuState.Pier)
                                                {
                                                    Newmenustate = MenuState.CampFire;
                                                }
                                                else
                                                {
                                                    Newmenustate = MenuState.Pier;
                                                }
                                            }
                                            else if (Newmenustate == MenuState.TownHub)
                                            {
                                                Newmenustate = MenuState.CampFire;
                                            }

                                        }
                                        else if (player.stats.TotalRaidsAttempted == 1)
                                        {
                                            // After exactly one raid, moving from BoatYard to
                                            // CampFire is refused.
                                            if (menuStateManager.menustate == MenuState.BoatYard)
                                            {
                                                if (Newmenustate == MenuState.CampFire)
                                                {
                                                    Newmenustate = MenuState.BoatYard;
                                                }
                                            }
                                        }


                                        // The rules run in order, and each one sees the choice
                                        // left by the ones before it. This rule keeps the player
                                        // on BoatYard while the boat shop hint is shown.
                                        if (TutorialSystem.TownMenuTutorial.TownTutorialManager.activetowntutorial == TutorialSystem.TownMenuTutorial.ActiveTownTutorial.ShowHintAboveBoatShop)
                                        {

                                            if (Newmenustate != MenuState.BoatYard)
                                            {
                                                if (menuStateManager.menustate == MenuState.BoatYard)
                                                {
                                                    Newmenustate = MenuState.BoatYard;
                                                }
                                            }
                                        }

                                        // During the weapon tutorial, Pier cannot move to BoatYard
                                        // and Recruitment cannot be left at all.
                                        if (TutorialSystem.TownMenuTutorial.TownTutorialManager.activetowntutorial == TutorialSystem.TownMenuTutorial.ActiveTownTutorial.EquipWeapon)
                                        {

                                            if (menuStateManager.menustate == MenuState.Pier)
                                            {
                                                if (Newmenustate == MenuState.BoatYard)
                                                {
                                                    //block newmenutsate
                                                    Newmenustate = MenuState.Pier;
                                                }
                                            }


                                            if (menuStateManager.menustate == MenuState.Recruitment)
                                            {
                                                //block newmenutsate
                                                Newmenustate = MenuState.Recruitment;
                                            }

                                        }


                                  

                                        // Until PVP is unlocked, Vault cannot be reached from
                                        // Options.
                                        if (!player.stats.PVPIsUnlocked)
                                        {
                                            if (menuStateManager.menustate == MenuState.Options)
                                            {
                                                if (Newmenustate == MenuState.Vault)
                                                {
                                                    Newmenustate = MenuState.Options;

                                                }

                                            }
                                        }

                                        if (TutorialSystem.TownMenuTutorial.TownTutorialManager.activetowntutorial == TutorialSystem.TownMenuTutorial.ActiveTownTutorial.ShowDaldania || TutorialSystem.TownMenuTutorial.TownTutorialManager.activetowntutorial == TutorialSystem.TownMenuTutorial.ActiveTownTutorial.EquipHero_Seqyn_SeaBattle)
                                        {                                      
                                            if (menuStateManager.menustate == MenuState.Pier)
                                            {         //block dragging left
                                                if (Newmenustate == MenuState.BoatYard)
                                                {
                                                    //block newmenutsate
                                                    Newmenustate = MenuState.Pier;
                                                }
                                            }
                                        }

                                        // From CampFire in this tutorial, TownHub is refused and a
                                        // move to BoatYard is redirected straight to Pier.
                                        if (TutorialSystem.TownMenuTutorial.TownTutorialManager.activetowntutorial == TutorialSystem.TownMenuTutorial.ActiveTownTutorial.EquipHero_Seqyn_SeaBattle)
                                        {

                                            if (menuStateManager.menustate == MenuState.CampFire)
                                            {
                                                if (Newmenustate == MenuState.TownHub)
                                                {
                                                    //block newmenutsate
                                                    Newmenustate = MenuState.CampFire;


                                                }
                                                else if (Newmenustate == MenuState.BoatYard)
                                                {
                                                    Newmenustate = MenuState.Pier;
                                                }
                                            }


                                        }


                                        // While the merchant is shown for the first time, a move
                                        // from Pier to BoatYard becomes CampFire, and CampFire
                                        // cannot be left.
                                        if (TutorialSystem.TownMenuTutorial.TownTutorialManager.activetowntutorial == TutorialSystem.TownMenuTutorial.ActiveTownTutorial.ShowMerchantForFirstTime)
                                        {
                                            if (menuStateManager.menustate == MenuState.Pier)
                                            {
                                                if (Newmenustate == MenuState.BoatYard)
                                                {
                                                    Newmenustate = MenuState.CampFire;
                                                }

                                            }
                                            else if (menuStateManager.menustate == MenuState.CampFire)
                                            {
                                               if (Newmenustate != MenuState.CampFire)
                                                {
                                                    Newmenustate = MenuState.CampFire;
                                                }
                                            }

                                        }


                                        // The first land battle tutorial keeps the player on Pier.
                                        if (TutorialSystem.TownMenuTutorial.TownTutorialManager.activetowntutorial == TutorialSystem.TownMenuTutorial.ActiveTownTutorial.GoToFirstLandBattle)
                                        {
                                            if (menuStateManager.menustate == MenuState.Pier)
                                            {
                                                if (Newmenustate != MenuState.Pier)
                                                {
                                                    Newmenustate = MenuState.Pier;
                                                }

                                            }

                                        }

                                        // Called even when the chosen page is unchanged, so a drag
                                        // that stays inside the tolerance also goes through
                                        // GoToState.
                                        TownMenu.MenuCameraManager.GoToState(Newmenustate);

                                        MenuState cs = Newmenustate;

                                        if (cs != menuStateManager.menustate)
                                        {
                                            // Only a real page change clears the pier-from-raid
                                            // flag, stores the SetUp variant and plays the
                                            // page-switch sound.
                                            FendeMex.TownMenu.Pier.PierManager.ShowingPierFrechFromRaid = false;
                                            menuStateManager.menustate = menuStateManager.GetThisStateToSetUpState(Newmenustate);


                                            //play swish sound
                                            Audio.SoundEffectsManager.PlaySpecificSound(Audio.SoundEffectType.SwitchPageInTown);
                                        }
                                        AutoTransitionActive = true;//this menu is now automatically overriding the players touches and choosing a new position itself.
                                    }


                                }
                            }
                        }
                        else
                        {
                            // Touches stay ignored until the camera's current origin and scale
                            // exactly equal the target.
                            if (SEngine.Sengine.WorldOriginandScale == SEngine.Sengine.TargetWorldOriginandScale)
                            {
                                AutoTransitionActive = false; //when we've reached our destination, let the player control the menu again
                            }
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Pages run left to right as Vault, Options, TownHub, CampFire, BoatYard, Pier, matching
        /// their origin X values. Moving past Vault or Pier returns the same page, and any other
        /// state, SetUp variants included, yields CampFire.
        /// </summary>
        internal static MenuState GetMenuStateNextToThisOne(bool MovingRight, MenuState menustate)
        {


            MenuState newmenustate = MenuState.CampFire;


            if (menustate == MenuState.CampFire)
            {
                if (MovingRight)
                {
                    newmenustate = MenuState.BoatYard;
                }
                else
                {
                    newmenustate = MenuState.TownHub;

                }
            }
            else if (menustate == MenuState.BoatYard)
            {
                if (MovingRight)
                {
                    newmenustate = MenuState.Pier;
                }
                else
                {
                    newmenustate = MenuState.CampFire;
                }

            }
            else if (menustate == MenuState.Pier)
            {
                if (MovingRight)
                {
                    newmenustate = MenuState.Pier;
                }
                else
                {
                    newmenustate = MenuState.BoatYard;
                }
            }
            else if (menustate == MenuState.TownHub)
            {
                if (MovingRight)
                {
                    newmenustate = MenuState.CampFire;
                }
                else
                {
                    newmenustate = MenuState.Options;
                }


            }
            else if (menustate == MenuState.Options)
            {
                if (MovingRight)
                {
                    newmenustate = MenuState.TownHub;

                }
                else
                {
                    newmenustate = MenuState.Vault;
                }
            }
            else if (menustate == MenuState.Vault)
            {
                if (MovingRight)
                {
                    newmenustate = MenuState.Options;

                }
                else
                {
                    newmenustate = MenuState.Vault;
                }

            }

            return newmenustate;
        }


        /// <summary>
        /// True from the first followed drag frame until the release is handled.
        /// </summary>
        private bool PlayerIsDragging;
        /// <summary>
        /// True from a release snap until the camera reaches its target; while it is true, drags
        /// are ignored.
        /// </summary>
        private bool AutoTransitionActive;
        /// <summary>
        /// Camera X recorded when a shortcut fires while the camera is still travelling; the flag
        /// below marks that it was recorded.
        /// </summary>
        internal static float LastMenuPosition_WhenShortCutSelected;
        internal static bool UseSHortCutPositionToSetUpHeroPositions;

        /// <summary>
        /// Static so other code can read the current drag distance from the page origin. It is set
        /// to zero by any unblocked update that sees no drag.
        /// </summary>
        internal static float DragXOffsetFromNearestMenuLocation = 0;

    }
}
