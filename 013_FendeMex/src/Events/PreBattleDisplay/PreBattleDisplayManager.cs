/*
 * Runs the event's pre-battle screen: an EventMainPage underneath and, when needed, a
 * RewardsScreenManager overlay that slides sideways over it. Each frame the main page is updated
 * first and reports back and play presses plus requests to open the overlay or force it closed.
 * The manager then opens, closes or defers closing the overlay, and passes the overlay's X offset
 * to the main page's next update and to drawing. Drawing layers the world, the main page and then
 * the overlay.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;
using SEngine.Objects;
using FendeMex.TownMenu;
using FendeMex.Events.CurrentEvent;
using FendeMex.Events.PartyManagement;
using FendeMex.Events.PreBattleDisplay.MainPage;
using FendeMex.Events.RewardsScreen;

namespace FendeMex.Events.PreBattleDisplay
{
    class PreBattleDisplayManager
    {
        EventMainPage eventmainpage;
        PartyManagementManager partymanagement;

        EventTitle eventtitle;

        PreBattleButtons buttons;
        EventStatusDisplay eventstatus;

        RewardsScreenManager rewardsscreenmanager;

        /// <summary>
        /// True while the rewards or party overlay is open; it decides whether rewardsscreenmanager
        /// is updated and drawn.
        /// </summary>
        bool ShowingRewardsOrParty;
        bool ShowingParty;

        ScoreManager scoremanager;

        Vector2 RewardsOffset;

        /// <summary>
        /// Set when a forced back arrives while the overlay is showing gacha during verification,
        /// so the close waits until that display ends.
        /// </summary>
        bool TryingToForceExitRewards;

        public PreBattleDisplayManager(Player player, EventHolder eventholder)
        {
            TryingToForceExitRewards = false;
            scoremanager = new ScoreManager();

            MenuCameraManager.SetZoomOriginForMenu();
            MenuCameraManager.SetCameraForLogoScreen();

            eventmainpage = new EventMainPage(player,eventholder);
            ShowingRewardsOrParty = false;
            RewardsOffset = Vector2.Zero;
        }

        public void StartExit()
        {
        }

        public void UpdatePreBattleDisplayManager(float DeltaTime, Player player, out bool PressedBack, out bool PressedPlay, EventHolder eventholder)
        {
            // ScoreManager is told which page the main page is on before that page updates.
            scoremanager.UpdateScoreManager(player,eventmainpage.CurrentPage);
            bool launchpartymanagement;

            bool DoneStuffOnFirstRunThroughRewardsVerify = false;
            bool ForceBack = false;
            eventmainpage.UpdateEventMainPage(DeltaTime, player, out PressedBack, out PressedPlay, eventholder, out launchpartymanagement, ShowingRewardsOrParty ,RewardsOffset, out ForceBack, out DoneStuffOnFirstRunThroughRewardsVerify);

            if (!ShowingRewardsOrParty)
            {
                if (launchpartymanagement)
                {
                    ShowingRewardsOrParty = true;
                    ShowingParty = false;
                    // A fresh rewards screen is built for the page currently shown on the main
                    // page.
                    rewardsscreenmanager = new RewardsScreenManager(player, eventholder, eventmainpage.CurrentPage);
                }
                else if (DoneStuffOnFirstRunThroughRewardsVerify)
                {
                    // This path opens the overlay without building a new RewardsScreenManager, so
                    // it works with the one created earlier.
                    ShowingRewardsOrParty = true;
                    ShowingParty = true;
                }
            }

            if (ForceBack&&ShowingRewardsOrParty)
            {
                // A forced back closes the overlay at once unless verification is showing gacha;
                // in that case the close is postponed instead of cut off.
                if (rewardsscreenmanager.Verifying)
                {
                    if (rewardsscreenmanager.verifyrewardscreen.ShowingGacha)
                    {
                        TryingToForceExitRewards = true;
                    }
                    else
                    {
                        ShowingRewardsOrParty = false;
                        RewardsOffset = Vector2.Zero;
                    }
                }
                else
                {
                    ShowingRewardsOrParty = false;
                    RewardsOffset = Vector2.Zero;
                }
            }

            // Checked every frame, including the one that set it: the overlay closes as soon as
            // gacha is no longer showing or verification has ended.
            if (TryingToForceExitRewards)
            {
                if (rewardsscreenmanager.Verifying)
                {
                    if (!rewardsscreenmanager.verifyrewardscreen.ShowingGacha)
                    {
                        TryingToForceExitRewards = false;

                        ShowingRewardsOrParty = false;
                        RewardsOffset = Vector2.Zero;
                    }
                }
                else
                {
                    TryingToForceExitRewards = false;

                    ShowingRewardsOrParty = false;
                    RewardsOffset = Vector2.Zero;
                }
            }

            if (ShowingRewardsOrParty)
            {
                bool DoneWithRewardUpdate = rewardsscreenmanager.UpdateRewardsScreenManager(DeltaTime, player);
                if (DoneWithRewardUpdate)
                {
                    // When the overlay reports it is finished, the main page is told first so it
                    // can restore itself before the overlay stops being drawn.
                    eventmainpage.ComebackAfterRewardsScreen(player);
                    ShowingRewardsOrParty = false;
                }

                RewardsOffset = new Vector2(rewardsscreenmanager.XOffset, 0);
            }
        }

        public void DrawPreBattleDisplayManager(SpriteBatch pointspritebatch)
        {
            // The world background moves with both the main page's sideways slide and the
            // overlay's offset, so all three scroll together.
            MenuManager.worldmanager.DrawWorldManager(pointspritebatch, eventmainpage.SidewaysOffset+RewardsOffset);

            eventmainpage.DrawEventMainPage(pointspritebatch, RewardsOffset, ShowingRewardsOrParty);
            if(ShowingRewardsOrParty)
            {
                rewardsscreenmanager.DrawRewardsScreenManager(pointspritebatch);
            }
        }
    }
}
