/*
 * Keeps the single summary panel in static state. ActivateSummary builds a SummaryHolder,
 * UpdateSummaryScreenManager runs it each frame, and DrawSummaryScreenManager draws it while
 * RevisedSummaryIsActive is set. Each play press becomes either an advert hand-off or a stamina
 * check before it is passed on. ActivateSummary must run before any update that finds the flag
 * set, because summaryholder is null until then. After an advert, the next update restores the
 * saved camera, rebuilds the holder and saves the player.
 */
using System.Linq;

namespace FendeMex
{
    namespace TownMenu.MapViewer.Waves.Icons.SummaryScreen
    {
        class SummaryScreenManager
        {

            /// <summary>
            /// One panel at a time; it is replaced on each activation and again after returning
            /// from an advert.
            /// </summary>
            private static SummaryHolder summaryholder; 

            /// <summary>
            /// Set by the first exit tap so that the holder's Exit is called at most once per
            /// activation.
            /// </summary>
            static bool IsExiting;

            internal static bool RevisedSummaryIsActive = false;

            /// <summary>
            /// Set once a press is accepted. Further presses are then cleared, and exit taps are
            /// ignored.
            /// </summary>
            static bool IsSwitchingToGame;

            /// <summary>
            /// Resets the per-activation flags so the new panel can be exited or played again, then
            /// records the icon tap for analytics.
            /// </summary>
            internal static void ActivateSummary(Player player, ref HeroInfo.HSData hsdata)
            {
                RevisedSummaryIsActive = true;
                summaryholder = new SummaryHolder(player, ref hsdata);
                RevisedSummaryIsActive = true;

                IsExiting = false;

                IsSwitchingToGame = false;

                player.annalyicsSaveFlags.TappedMapIcon(player);

            }


            /// <summary>
            /// Set when an advert starts. LastCameraPosition holds the camera target from before
            /// its Z component was forced to 1.
            /// </summary>
            static bool WaitingToResetCameraFromAdverts;
            static Microsoft.Xna.Framework.Vector3 LastCameraPosition;


            internal static void UpdateSummaryScreenManager(float DeltaTime, Player player, out bool PressedPlay, out bool PressedPlayLandBattle, ref HeroInfo.HSData hsdata)
            {
                // Checked before the active flag, so the camera restore and forced rebuild happen
                // on the next call even if the panel is not active.
                if (WaitingToResetCameraFromAdverts)
                {
                    WaitingToResetCameraFromAdverts = false;
                    SEngine.Sengine.TargetWorldOriginandScale = LastCameraPosition;
                    SEngine.Sengine.WorldOriginandScale = LastCameraPosition;

                    //force reset
                    summaryholder = new SummaryHolder(player, ref hsdata);
                    player.SaveThisPlayer(false, false);
                }

                if (RevisedSummaryIsActive)
                {
                    bool IsForAds;
                    bool Exited = summaryholder.UpdateSummaryHolder(DeltaTime, player, out PressedPlay, out PressedPlayLandBattle, out IsForAds, ref hsdata);

                    // Clearing the flag stops updates and draws from the next call on; this
                    // frame's presses are still handled below.
                    if (Exited)
                    {
                        RevisedSummaryIsActive = false;
                    }
                    #region Pressed
                    if (PressedPlayLandBattle | PressedPlay)
                    {
                        // Ad press: touch input is cleared, the game switches to AdvertisingSetUp
                        // with the stamina location, and the camera target is saved before both Z
                        // components are set to 1.
                        if (IsForAds == true)
                        {
                            player.player.touchinput.EmptyTouchInput(false);



                            Adverrtising.TunnelOfTimeManager.CameFromMapScreen = true;

                            Game1.screenfade.BeginFade(false);
                            Game1.nextgamestate = GameState.AdvertisingSetUp;
                            Adverrtising.TunnelOfTimeManager.location = Annalytics.gpgs.ADVERTLOCATION.Stamina;
                            Game1.gamestate = GameState.AdvertisingSetUp;

                            LastCameraPosition = SEngine.Sengine.TargetWorldOriginandScale;

                            WaitingToResetCameraFromAdverts = true;

                            SEngine.Sengine.TargetWorldOriginandScale.Z = 1f;
                            SEngine.Sengine.WorldOriginandScale.Z = 1f;
                        }
                        else
                        {


                            // Stays false when IsSwitchingToGame is already set, so repeat presses
                            // fall to the else branch and are cleared.
                            bool ContinueWithSwitch = false;

                            if (IsSwitchingToGame == false)
                            {
                                //if not then doing normal

                                Economy.StaminaCosts thecost = new Economy.StaminaCosts();
                                // The cost is for a land battle when the land press is set and for
                                // the sea otherwise, using the town index and CurrentWave.
                                int thecostamount = thecost.GetCostForPlay(PressedPlayLandBattle, TownMenu.RoutePicker.RouteSelectionManager.GetIndexForTown(),
         TownMenu.RoutePicker.RouteSelectionManager.CurrentWave);
                                //if not do stam
                                if (player.stam.GetCurrentStamina(false) >= thecostamount)
                                {
                                    ContinueWithSwitch = true;
                                }

                                // A sea press spends stamina here, and its result replaces the
                                // balance check above; a land press only checks the balance. With
                                // cost 5 and stamina 3, a land press is refused, and a sea press
                                // goes ahead only if UseStamina(5) returns true.
                                if (PressedPlayLandBattle == false)
                                {
                                    ContinueWithSwitch = player.stam.UseStamina(thecostamount);
                                }
                            }

                            


                            //messy because we could have already been exted from hwne hit battle button
                            if (ContinueWithSwitch)
                            {
                                // Only accepted presses are recorded for analytics; the sea press
                                // is checked first.
                                IsSwitchingToGame = true;

                                if (PressedPlay)
                                {
                                    player.annalyicsSaveFlags.StartedveryFirstRowingMission(player);
                                }
                                else if (PressedPlayLandBattle)
                                {
                                    player.annalyicsSaveFlags.LBTL_SelectedLandBattle(player);
                                }
                            }
                            else
                            {
                                // Refused presses reach the caller as false.
                                PressedPlayLandBattle = false;
                                PressedPlay = false;
                            }

                        }

                    }
                    #endregion

                    // Exit starts on a first tap entry with X at 0 or more, or on the back input.
                    // It is blocked while exiting, switching to the game or revealing, and because
                    // press handling runs first, a press accepted this frame blocks it.
                    if ((player.player.touchinput.MultiTouchTapArray[0].X >= 0 || (player.inputmap.BackTapped))
                        && IsExiting == false && IsSwitchingToGame == false && summaryholder.IsDoingLandBattleReveal == false)
                    {
                        IsExiting = true;
                        summaryholder.Exit();
                    }

                }
                else
                {
                    //if we arent project summary right now
                    PressedPlay = false;
                    // When no panel is active, both outputs are false, so callers can read them on
                    // every frame.
                    PressedPlayLandBattle = false;
                }
            }

            internal static void DrawSummaryScreenManager(Microsoft.Xna.Framework.Graphics.SpriteBatch pointspritebatch)
            {
                // Drawing follows the same flag as updating, so nothing is drawn once the holder's
                // frame has exited.
                if (RevisedSummaryIsActive)
                {
                    summaryholder.DrawSummaryHolder(pointspritebatch);
                }
            }
        }
    }
}
