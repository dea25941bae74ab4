/*
 * Drives the siege tower management screen as a per-frame state machine over SiegeTowerPage
 * values, sliding one shared overlay frame off and back on between pages. Each page has a SetUp
 * state that builds its view object and heading once and then moves to its steady state, so
 * re-entering a page always rebuilds it. Leaving a page starts the frame sliding off and stores
 * the target in NextSiegeTowerPage; once the frame's X offset drops below -50 the target becomes
 * current and the frame slides back on. The update must run before the draw, since the draw uses
 * the view objects the update builds. The static BlockLandBattleRaidButton flag on
 * SiegeTowerManager is set when heading to any page other than the summary and cleared when
 * heading back to it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;
using FendeMex.GenericUI;
using FendeMex.LandBattles.SiegeTower.UpgadeSiegeTower.ManagerSiegeTowerView.StatusAndUpgradesPage;


namespace FendeMex.LandBattles.SiegeTower.UpgadeSiegeTower.ManagerSiegeTowerView
{
    class ManageSiegeTowerViewManager
    {
        /// <summary>
        /// Shared by every page: its Offset.X sets where the current page is placed and decides
        /// when a page switch completes.
        /// </summary>
        SiregeTowerOverlayFrame overlayframe;
        SiegeTowerMainPage siegetowerupgradespage;
        SiegeTowerPage currentsigetowerpage;
        /// <summary>
        /// Page to take over once the frame has slid off; it is never reset to None after a switch,
        /// so only Exiting decides whether a switch happens.
        /// </summary>
        SiegeTowerPage NextSiegeTowerPage = SiegeTowerPage.None;
        /// <summary>
        /// Set whenever hero assign is requested, so that leaving it returns to where it was opened
        /// from: HeroesSetUp from the heroes page, SummarySetUp from the summary.
        /// </summary>
        SiegeTowerPage Previouspagebeforeheroassign = SiegeTowerPage.None;

        UpgadeSiegeTower.TrainingView.TrainingViewManager trainingviewmanager;
        UpgadeSiegeTower.RecruitView.RecruitViewManager recruitviewmanager;
        UpgadeSiegeTower.StrategistView.StrategicViewManager strategicviewmanager;
        UpgadeSiegeTower.HeroView.HeroViewManager heroviewmanager;

        UpgadeSiegeTower.ManagerSiegeTowerView.HeroAssign.LandBattleHeroAssignManager heroassignments;

        /// <summary>
        /// True from the start of a page switch until the frame has slid off and the next page is
        /// taken; while true every further switch request is ignored, so a second click cannot
        /// replace the pending target.
        /// </summary>
        bool Exiting = false;
        /// <summary>
        /// Cleared by StartRaid; while false CheckExit refuses requests, but the hero upgrade
        /// switch and the hero assign back path check only Exiting.
        /// </summary>
        public bool Active = true;

        /// <summary>
        /// Maps the four upgrade pages to their levelled button type; every other page, the SetUp
        /// states included, gives None.
        /// </summary>
        internal static LevlledButtons.LevellButtonType GetSiegeTowerPageToLevellButtonType(SiegeTowerPage towerpage)
        {
            LevlledButtons.LevellButtonType levelbuttontype = LevlledButtons.LevellButtonType.None;
            switch (towerpage)
            {
                case SiegeTowerPage.Training:
                    levelbuttontype = LevlledButtons.LevellButtonType.SiegeTower_TrainTroops;
                    break;
                case SiegeTowerPage.Strategists:
                    levelbuttontype = LevlledButtons.LevellButtonType.SiegeTower_MoreBarSpeed;
                    break;
                case SiegeTowerPage.Heroes:
                    levelbuttontype = LevlledButtons.LevellButtonType.SiegeTower_MoreHeroes;
                    break;
                case SiegeTowerPage.Troops:
                    levelbuttontype = LevlledButtons.LevellButtonType.SiegeTower_MoreRecruits;
                    break;
            }

            return levelbuttontype;
        }

        public ManageSiegeTowerViewManager(Player player)
        {
            // Starts on SummarySetUp so the first update builds the main page, with the frame
            // sliding on to its default width of 512.
            overlayframe = new SiregeTowerOverlayFrame(748, new Vector2(0,7));
            overlayframe.LerpOn(true);
            currentsigetowerpage = SiegeTowerPage.SummarySetUp;
            Exiting = false;
            Active = true;
        }

        /// <summary>
        /// Slides the frame off and blocks CheckExit; Exiting is not set, so the slide-off does not
        /// complete any page switch.
        /// </summary>
        public void StartRaid()
        {
            overlayframe.LerpOn(false, 512);
            Active = false;
        }

        /// <summary>
        /// Returns true if we want to leave this page
        /// </summary>
        public bool UpdateManageSiegeTowerViewManager(float DeltaTime, Player player, ref HeroInfo.HSData hsdata)
        {
            // Updated first so Offset is current for the switch check and for every page offset
            // below.
            overlayframe.UpdateSiregeTowerOverlayFrame(DeltaTime);

            // The frame hides with -100 as its lerp value, so crossing -50 marks it as mostly off
            // screen. The summary slides back on to 512 and every other page to MaxLerpOn (980),
            // matching the widths subtracted from Offset.X when each page is placed.
            if (Exiting && overlayframe.Offset.X < -50)
            {
                if (NextSiegeTowerPage!=SiegeTowerPage.None)
                {
                    currentsigetowerpage = NextSiegeTowerPage; 
                    Exiting = false;

                    if (currentsigetowerpage == SiegeTowerPage.SummarySetUp)
                    {
                        overlayframe.LerpOn(true);
                    }
                    else
                    {
                        overlayframe.LerpOn(true, SiregeTowerOverlayFrame.MaxLerpOn);
                    }
                }
            }

            // Only one branch runs per frame, and a SetUp state both builds its page and runs the
            // page's first update in that same frame.
            if (currentsigetowerpage == SiegeTowerPage.SummarySetUp || currentsigetowerpage == SiegeTowerPage.Summary)
            {
                if (currentsigetowerpage == SiegeTowerPage.SummarySetUp)
                {
                    // Rebuilt on every return to the summary, since every sub page leaves through
                    // SummarySetUp.
                    siegetowerupgradespage = new SiegeTowerMainPage(player);
                    currentsigetowerpage = SiegeTowerPage.Summary;

                    overlayframe.SetHeading(SEngine.Localization.Localization.GetText(739));
                }

                // Placed at Offset.X minus 512, so with TopPos.X of 0 the page sits at X 0 once
                // the frame is at 512 and at -612 when it is at -100. The page returns None to
                // stay, or the page to open next.
                SiegeTowerPage threturnedpage = siegetowerupgradespage.UpdateSiegeTowerMainPage(DeltaTime, player, new Vector2(overlayframe.Offset.X - 512,0));
                CheckExit(threturnedpage);
            }
            else if (currentsigetowerpage == SiegeTowerPage.TroopsSetUp || currentsigetowerpage == SiegeTowerPage.Troops)
            {
                if (currentsigetowerpage == SiegeTowerPage.TroopsSetUp)
                {
                    currentsigetowerpage = SiegeTowerPage.Troops;
                    recruitviewmanager = new UpgadeSiegeTower.RecruitView.RecruitViewManager(player, false);

                    overlayframe.SetHeading(SEngine.Localization.Localization.GetText(740));
                }

                bool exitpage = false;
                bool makenewone;
                // Sub pages are placed at Offset.X minus MaxLerpOn, so a frame fully on at 980
                // puts them at X 0.
                exitpage = recruitviewmanager.UpdateRecruitViewManager(DeltaTime, new Vector2(overlayframe.Offset.X - SiregeTowerOverlayFrame.MaxLerpOn, 0),player,out makenewone);
                // A rebuild request replaces the view with one built with true instead of false
                // and cancels any exit reported in the same frame.
                if (makenewone)
                {
                    exitpage = false;
                    recruitviewmanager = new UpgadeSiegeTower.RecruitView.RecruitViewManager(player, true);
                }
                // A true exit from any sub page always goes back through SummarySetUp.
                CheckExitFromSubPage(exitpage);
            }
            else if (currentsigetowerpage == SiegeTowerPage.HeroesSetUp || currentsigetowerpage == SiegeTowerPage.Heroes)
            {
                if (currentsigetowerpage == SiegeTowerPage.HeroesSetUp)
                {
                    currentsigetowerpage = SiegeTowerPage.Heroes;
                    heroviewmanager = new UpgadeSiegeTower.HeroView.HeroViewManager(player, false);

                    overlayframe.SetHeading(SEngine.Localization.Localization.GetText(741));
                }

                bool exitpage = false;
                bool UpgradeHero = false;
                bool makenewone;
                exitpage = heroviewmanager.UpdateHeroViewManager(DeltaTime, new Vector2(overlayframe.Offset.X - SiregeTowerOverlayFrame.MaxLerpOn, 0), player, out makenewone, out UpgradeHero);
                // Same rebuild rule as the troops page.
                if (makenewone)
                {
                    exitpage = false;
                    heroviewmanager = new UpgadeSiegeTower.HeroView.HeroViewManager(player,true);
                }
                // A hero upgrade request is ignored on a frame where the view is rebuilt;
                // otherwise it opens hero assign with this page as the return point.
                if (UpgradeHero & !makenewone)
                {
                    CheckSwitchToHeroView(UpgradeHero);
                }
                CheckExitFromSubPage(exitpage);
            }
            else if (currentsigetowerpage == SiegeTowerPage.StrategistsSetUp || currentsigetowerpage == SiegeTowerPage.Strategists)
            {
                if (currentsigetowerpage == SiegeTowerPage.StrategistsSetUp)
                {
                    currentsigetowerpage = SiegeTowerPage.Strategists;
                    strategicviewmanager = new UpgadeSiegeTower.StrategistView.StrategicViewManager(player, false);

                    overlayframe.SetHeading(SEngine.Localization.Localization.GetText(742));
                }

                bool exitpage = false;
                bool makenewone;
                exitpage = strategicviewmanager.UpdateStrategicViewManager(DeltaTime, new Vector2(overlayframe.Offset.X - SiregeTowerOverlayFrame.MaxLerpOn, 0), player, out makenewone);
                if (makenewone)
                {
                    exitpage = false;
                    strategicviewmanager = new UpgadeSiegeTower.StrategistView.StrategicViewManager(player,true);
                }
                CheckExitFromSubPage(exitpage);
            }
            else if (currentsigetowerpage == SiegeTowerPage.TrainingSetUp || currentsigetowerpage == SiegeTowerPage.Training)
            {
                if (currentsigetowerpage == SiegeTowerPage.TrainingSetUp)
                {
                    currentsigetowerpage = SiegeTowerPage.Training;
                    trainingviewmanager = new UpgadeSiegeTower.TrainingView.TrainingViewManager(player, false);

                    overlayframe.SetHeading(SEngine.Localization.Localization.GetText(743));
                }

                bool exitpage = false;
                bool makenewone;

                exitpage = trainingviewmanager.UpdateTrainingViewManager(DeltaTime, new Vector2(overlayframe.Offset.X - SiregeTowerOverlayFrame.MaxLerpOn, 0), player, out makenewone);
                if (makenewone)
                {
                    exitpage = false;
                    trainingviewmanager = new UpgadeSiegeTower.TrainingView.TrainingViewManager(player, true);
                }
                CheckExitFromSubPage(exitpage);
            }
            else if (currentsigetowerpage == SiegeTowerPage.HeroAssignSetUp || currentsigetowerpage == SiegeTowerPage.HeroAssign)
            {
                if (currentsigetowerpage == SiegeTowerPage.HeroAssignSetUp)
                {
                    currentsigetowerpage = SiegeTowerPage.HeroAssign;
                    // hsdata is handed over by reference only here, at construction; no heading is
                    // set because the frame is not drawn on this page.
                    heroassignments = new HeroAssign.LandBattleHeroAssignManager(player, ref hsdata,false);
                }

                // A true result means back was pressed.
                bool exit = heroassignments.UpdateLandBattleHeroAssignManager(player, DeltaTime, hsdata);

                CheckExitHeroView(exit, player);
            }

            // FullExit has no branch above, so once it is current nothing is updated and every
            // later call also returns true.
            bool exitallpages = false;
            if (currentsigetowerpage == SiegeTowerPage.FullExit)
            {
                exitallpages = true;
            }
            return (exitallpages);
        } //End of UpdateManageSiegeTowerViewManager

        /// <summary>
        /// Leaves hero assign: saves the player, slides the frame off and returns to the stored
        /// previous page. The raid button stays blocked unless that page is the summary, and unlike
        /// CheckExit this does not check Active.
        /// </summary>
        private void CheckExitHeroView(bool ClickedBack, Player player)
        { 
            if (ClickedBack)
            {
                if (!Exiting)
                {
                    Exiting = true;
                    player.SaveThisPlayer(false, false);
                    SiegeTowerManager.BlockLandBattleRaidButton = true;
                    overlayframe.LerpOn(false, 512);
                    NextSiegeTowerPage = Previouspagebeforeheroassign;

                    if (NextSiegeTowerPage == SiegeTowerPage.SummarySetUp)
                    {
                        SiegeTowerManager.BlockLandBattleRaidButton = false;
                    }
                }
            }
        }

        /// <summary>
        /// Called from the heroes branch, where the current page is Heroes, which gives HeroesSetUp
        /// as the return point. Like CheckExit it starts only when no switch is running.
        /// </summary>
        private void CheckSwitchToHeroView(bool ClickedUpgradeHero)
        {
            if (ClickedUpgradeHero)
            {
                if (!Exiting)
                {
                    Exiting = true;
                    SiegeTowerManager.BlockLandBattleRaidButton = true;
                    overlayframe.LerpOn(false, 512);
                    NextSiegeTowerPage = SiegeTowerPage.HeroAssignSetUp;

                    if (currentsigetowerpage == SiegeTowerPage.Heroes)
                    {
                        Previouspagebeforeheroassign = SiegeTowerPage.HeroesSetUp;
                    }
                    else
                    {
                        Previouspagebeforeheroassign = SiegeTowerPage.SummarySetUp;
                    }
                }
            }
        }

        /// <summary>
        /// Sub pages report only a bool, and true always means back to the summary.
        /// </summary>
        private void CheckExitFromSubPage(bool Exit)
        {
            if (Exit)
            {
                CheckExit(SiegeTowerPage.SummarySetUp);
            }
        }

        /// <summary>
        /// Starts a switch to towerpage unless it is None, a switch is already running, or
        /// StartRaid has cleared Active. Requesting hero assign from here records the summary as
        /// its return point, and the raid button is unblocked only when heading to the summary.
        /// </summary>
        private void CheckExit(SiegeTowerPage towerpage)
        {
            if (towerpage != SiegeTowerPage.None)
            {
                if (!Exiting && Active)
                {
                    overlayframe.LerpOn(false);
                    Exiting = true;
                    NextSiegeTowerPage = towerpage;

                    if (towerpage == SiegeTowerPage.HeroAssignSetUp)
                    {
                        Previouspagebeforeheroassign = SiegeTowerPage.SummarySetUp;
                    }

                    if (towerpage != SiegeTowerPage.SummarySetUp)
                    {
                        SiegeTowerManager.BlockLandBattleRaidButton = true;
                    }
                    else
                    {
                        SiegeTowerManager.BlockLandBattleRaidButton = false;
                    }
                }
            }
        }

        /// <summary>
        /// SetUp states are turned into steady states inside the update, so the draw sees only
        /// steady states; FullExit draws just the frame. The frame is hidden under hero assign,
        /// though that page still takes its position from the frame Offset.
        /// </summary>
        public void DrawManageSiegeTowerViewManager(SpriteBatch pointspritebatch)
        {
            if (currentsigetowerpage != SiegeTowerPage.HeroAssign)
            {
                overlayframe.DrawSiegeTowerOverlayFrame(pointspritebatch);
            }

            // Each page gets the same offset it was updated with, so its input and its drawing
            // stay aligned.
            if (currentsigetowerpage == SiegeTowerPage.Summary)
            {
                siegetowerupgradespage.DrawSiegeTowerMainPage(pointspritebatch, new Vector2(overlayframe.Offset.X - 512, 0));
            }
            else if (currentsigetowerpage == SiegeTowerPage.Troops)
            {
                recruitviewmanager.DrawRecruitViewManager(pointspritebatch, new Vector2(overlayframe.Offset.X - SiregeTowerOverlayFrame.MaxLerpOn, 0));
            }
            else if (currentsigetowerpage == SiegeTowerPage.Heroes)
            {
                heroviewmanager.DrawHeroViewManager(pointspritebatch, new Vector2(overlayframe.Offset.X - SiregeTowerOverlayFrame.MaxLerpOn, 0));
            }
            else if (currentsigetowerpage == SiegeTowerPage.Strategists)
            {
                strategicviewmanager.DrawStrategicViewManager(pointspritebatch, new Vector2(overlayframe.Offset.X - SiregeTowerOverlayFrame.MaxLerpOn, 0));
            }
            else if (currentsigetowerpage == SiegeTowerPage.Training)
            {
                trainingviewmanager.DrawTrainingViewManager(pointspritebatch, new Vector2(overlayframe.Offset.X - SiregeTowerOverlayFrame.MaxLerpOn, 0));
            }
            else if (currentsigetowerpage == SiegeTowerPage.HeroAssign)
            {
                heroassignments.DrawLandBattleHeroAssignManager(pointspritebatch, new Vector2(overlayframe.Offset.X - SiregeTowerOverlayFrame.MaxLerpOn, 0));
            }
        } //End of DrawManageSiegeTowerViewManager



    } //End of ManageSiegeTowerViewManager
}
