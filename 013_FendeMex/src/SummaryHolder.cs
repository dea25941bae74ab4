/*
 * Builds and runs the summary panel for the icon picked on the map. The constructor reads the
 * player's wave progress and the static route selection, then decides which sub-views to create.
 * UpdateSummaryHolder passes time and input to those views and reports play presses, and
 * DrawSummaryHolder makes the same choice when drawing. A NotFoundManager, once created, takes
 * over both update and draw. Otherwise a guardian icon uses the guardian view, and any other icon
 * uses the sea side, land side, buttons and stamina bar. Exit only starts the frame's exit, and
 * UpdateSummaryHolder returns true once the frame reports it has finished.
 */
using Localization = SEngine.Localization;
namespace FendeMex
{
    namespace TownMenu.MapViewer.Waves.Icons.SummaryScreen
    {
        class SummaryHolder
        {

            /// <summary>
            /// Static, so every SummaryHolder shares it and the first-raid reveal plays at most
            /// once while the process runs; the constructor sets it when it starts the reveal.
            /// </summary>
            private static bool HasDoneReveal = false;

            private SummaryFrameHolder frameholder;
            private SummaryButtons summarybuttons;
            private LandS.LandSideManager landsidemanager;
            private SeaS.SeaSideManager seasidemanager;
            /// <summary>
            /// relicstatus and townstatus are copies of the selected entry's two status values,
            /// taken once in the constructor; a guardian icon never assigns them.
            /// </summary>
            private RELICSTATUS relicstatus;
            private TOWNSTATUS townstatus;

            /// <summary>
            /// The selected wave/town entry itself. It stays null for a guardian icon until a
            /// rebuild in UpdateSummaryHolder looks it up.
            /// </summary>
            private RelicStatus relicstatus_REF;

            bool IsSeaCheckPoint;

            /// <summary>
            /// Set by the constructor's scan of earlier waves and passed unchanged to every sea and
            /// land view built here.
            /// </summary>
            bool ChainIsBroken;

            Generic.StaminaBar staminabar;

            NotFoundS.NotFoundManager notfoundmanager;

            /// <summary>
            /// True while the player has no recorded raid attempt. The land side is then neither
            /// updated nor drawn, and land-battle presses are reported as false.
            /// </summary>
            bool IsBlockingLandBattleDraw;

            Guardian.GuardianView guardianview;
            bool UsingGuardianView;

            /// <summary>
            /// Public so SummaryScreenManager can ignore exit taps while the reveal slides run;
            /// UpdateSummaryHolder clears it when the land lerper's value reaches 0.
            /// </summary>
            public bool IsDoingLandBattleReveal;

            /// <summary>
            /// reveallerper drives the sea view's horizontal offset. RevealTimer counts seconds
            /// since the reveal began and decides when each slide starts.
            /// </summary>
            private SEngine.LerpHandler_Float reveallerper;
            private float RevealTimer;

            private SEngine.LerpHandler_Float Landreveallerper;
            /// <summary>
            /// RevealOffset is added to the sea view's draw position and RevealOffsetForLand to the
            /// land view's; both stay zero when no reveal runs.
            /// </summary>
            private Microsoft.Xna.Framework.Vector2 RevealOffset;

            private Microsoft.Xna.Framework.Vector2 RevealOffsetForLand;

            internal static bool PremiumCurrencyJustExited = true; //this is to stop hacked silver purchageables being re poped up for all map icons


            /// <summary>
            /// Set when a land-battle cost purchase is opened; the next update after
            /// HackSilverForStaminaLayout.StartedExit turns true rebuilds the views.
            /// </summary>
            bool IsWaitingForHackSIlverSpend;

            /// <summary>
            /// One cost calculator shared by the constructor and the rebuild path, so both compute
            /// sea and land costs the same way.
            /// </summary>
            Economy.StaminaCosts st;

            /// <summary>
            /// Holds the previous frame's UpdateStaminaBar result; when true, the next update
            /// rebuilds the stamina bar, both side views and the buttons.
            /// </summary>
            bool ResetNowFromStaminaCountChange;

            /// <summary>
            /// The constructor reads the static route selection (selected wave, town index, current
            /// wave, guardian flag). The selected wave and town index must lie inside
            /// trophiesandprogress_FullWave and its relicstatuses array for the lookups to succeed.
            /// </summary>
            public SummaryHolder(Player player, ref HeroInfo.HSData hsdata)
            {
                ResetNowFromStaminaCountChange = false;
                RevealOffset = Microsoft.Xna.Framework.Vector2.Zero;
                RevealOffsetForLand = Microsoft.Xna.Framework.Vector2.Zero;

                IsDoingLandBattleReveal = false;

                //CHAIN IS BROKEN
                ChainIsBroken = false;
                // The town index is the upper bound for which relic entries in each wave count
                // towards ChainIsBroken.
                int indexfortown = TownMenu.RoutePicker.RouteSelectionManager.GetIndexForTown();

                //need to know how many waves
                for (int ChainCounter = 0; ChainCounter < player.trophy_andworldprogress.trophiesandprogress_FullWave.Count; ChainCounter++)
                { 
                    // Waves are scanned in order from 0, and the else branch ends the scan at the
                    // first wave beyond CurrentWave.
                    if (ChainCounter <= TownMenu.RoutePicker.RouteSelectionManager.CurrentWave)
                    {
                        for (int DidChainBreak = 0; DidChainBreak < player.trophy_andworldprogress.trophiesandprogress_FullWave[ChainCounter].relicstatuses.Length; DidChainBreak++)
                        {
                            if (player.trophy_andworldprogress.trophiesandprogress_FullWave[ChainCounter].relicstatuses[DidChainBreak].Thisrelicstatus != RELICSTATUS.NOTHELD)
                            {
                                // In this branch the flag is set by the first entry whose status
                                // is not NOTHELD and whose index is no greater than indexfortown.
                                // Example: with indexfortown 2 and CurrentWave 1, a held entry at
                                // index 1 of wave 0 sets the flag; a held entry only at index 3
                                // leaves it false.
                                if (!(DidChainBreak > indexfortown) || TownMenu.RoutePicker.RouteSelectionManager.CurrentWave < ChainCounter)
                                {
                                    ChainIsBroken = true;
                                    break;
                                }
                            }
                        }
                        // The inner break only leaves the relic loop, so this second break is what
                        // stops the wave loop once the flag is set.
                        if (ChainIsBroken)
                        {
                            break;
                        }
                    }
                    else { break; }
                }

                // Checkpoint status uses the wave picked on the map, not CurrentWave, so it can
                // differ from the wave used in the chain scan above.
                IsSeaCheckPoint = CheckPoints.IsThisAcheckPoint(TownMenu.RoutePicker.RouteSelectionManager.GetIndexForTown(),
                    TownMenu.RoutePicker.RouteSelectionManager.SelectedWaveFromMapScreen);


                // Built before any branch, so it exists for every icon type, though only the
                // sea/land branch draws it.
                staminabar = new Generic.StaminaBar(player, 0);

                frameholder = new SummaryFrameHolder();
                summarybuttons = new SummaryButtons();

                st = new Economy.StaminaCosts();
                //pickout relic status and pass it to the sub elements
                if (!TownMenu.RoutePicker.RouteSelectionManager.SelectedIconIsGuardian)
                {
                    // Only non-guardian icons read an entry here. relicstatus_REF keeps the entry,
                    // while relicstatus and townstatus take its two status values as they are at
                    // this moment.
                    relicstatus_REF = player.trophy_andworldprogress.trophiesandprogress_FullWave[TownMenu.RoutePicker.RouteSelectionManager.SelectedWaveFromMapScreen].relicstatuses[TownMenu.RoutePicker.RouteSelectionManager.GetIndexForTown()];

                    relicstatus = player.trophy_andworldprogress.trophiesandprogress_FullWave[TownMenu.RoutePicker.RouteSelectionManager.SelectedWaveFromMapScreen].relicstatuses[TownMenu.RoutePicker.RouteSelectionManager.GetIndexForTown()].Thisrelicstatus;
                    townstatus = player.trophy_andworldprogress.trophiesandprogress_FullWave[TownMenu.RoutePicker.RouteSelectionManager.SelectedWaveFromMapScreen].relicstatuses[TownMenu.RoutePicker.RouteSelectionManager.GetIndexForTown()].ThisTownStatus;

                    // A player with zero raids attempted gets no land side; one or more attempts
                    // shows it.
                    if(player.stats.TotalRaidsAttempted == 0)
                    {
                        this.IsBlockingLandBattleDraw = true;
                    }
                    else
                    {
                        IsBlockingLandBattleDraw = false;
                    }
                }

                 UsingGuardianView = false;

                 bool UseBoth;

                // At this point UseBoth is true only for a non-guardian entry still NOTHELD. A
                // null reference (guardian icon) gives false here, but the guardian branch below
                // sets it to true.
                if(relicstatus_REF != null)
                {
                    if (relicstatus_REF.Thisrelicstatus == RELICSTATUS.NOTHELD)
                    {
                        UseBoth = true;
                    }
                    else
                    {
                        UseBoth = false;
                    }
                }
                else
                {
                    UseBoth = false;
                }


                // Guardian icons get only the guardian view and a localized heading. No sea or
                // land managers are built, so update and draw must take the guardian branch.
                if (TownMenu.RoutePicker.RouteSelectionManager.SelectedIconIsGuardian)
                {
                    guardianview = new Guardian.GuardianView(player, TownMenu.RoutePicker.RouteSelectionManager.GetIndexForTown(),
                       TownMenu.RoutePicker.RouteSelectionManager.SelectedWaveFromMapScreen);
                    UsingGuardianView = true;

                    frameholder.genericframe.SetHeading(SEngine.Localization.Localization.GetText(2064));

                    UseBoth = true;
                }
                else
                {//nott guardian

                    // The first holder built while exactly one raid has been attempted runs the
                    // land reveal; HasDoneReveal stops later holders from repeating it.
                    if (player.stats.TotalRaidsAttempted == 1 && HasDoneReveal == false)
                    {
                        HasDoneReveal = true;
                        IsDoingLandBattleReveal = true;


                        reveallerper = new SEngine.LerpHandler_Float();
                        reveallerper.SetLerp(true, -256, 0, 1f, false);


                        Landreveallerper = new SEngine.LerpHandler_Float();
                        Landreveallerper.SetLerp(true, 1024, 0, 1f, false);
                        // Copies the land lerper's current value into the land offset now, so the
                        // first draw uses it instead of zero.
                        RevealOffsetForLand.X = Landreveallerper.Value;
                    }
                    //land and sea
                    seasidemanager = new SeaS.SeaSideManager(frameholder.genericframe.WidthWithoutPiintyBits, player,
                        relicstatus, relicstatus_REF, IsSeaCheckPoint, ChainIsBroken, TownMenu.RoutePicker.RouteSelectionManager.GetIndexForTown(),
                        TownMenu.RoutePicker.RouteSelectionManager.SelectedWaveFromMapScreen              , st.GetCostForPlay(false, TownMenu.RoutePicker.RouteSelectionManager.GetIndexForTown(),
                        TownMenu.RoutePicker.RouteSelectionManager.CurrentWave), IsBlockingLandBattleDraw,
                        ref hsdata);

                    landsidemanager = new LandS.LandSideManager(frameholder.genericframe.WidthWithoutPiintyBits, player, townstatus, relicstatus_REF, IsSeaCheckPoint,
                        ChainIsBroken, TownMenu.RoutePicker.RouteSelectionManager.GetIndexForTown(), 
                        TownMenu.RoutePicker.RouteSelectionManager.SelectedWaveFromMapScreen,
                        st.GetCostForPlay(true, TownMenu.RoutePicker.RouteSelectionManager.GetIndexForTown(),
                        TownMenu.RoutePicker.RouteSelectionManager.CurrentWave)
                        , ref hsdata);


               
                }

                // A NotFoundManager is created only when UseBoth holds and TargetRewards returns 0
                // or more. For example, a guardian icon whose result is 2 gets one, and from then
                // on the guardian view is neither updated nor drawn.
                if (UseBoth)
                {
                   int nffeseintwave = Economy.TargetRewards.DoesThisLevelHaveASpecialTargetReward(TownMenu.RoutePicker.RouteSelectionManager.SelectedWaveFromMapScreen,
                      TownMenu.RoutePicker.RouteSelectionManager.GetIndexForTown());

                    if (nffeseintwave >= 0)
                    {
                        notfoundmanager = new NotFoundS.NotFoundManager(nffeseintwave,
                           (Game.World.Data.TownName)TownMenu.RoutePicker.RouteSelectionManager.GetIndexForTown(), player,
                           TownMenu.RoutePicker.RouteSelectionManager.SelectedWaveFromMapScreen);
                    }
                }

                    
            }

                /// <summary>
                /// Only starts the frame's exit; the holder keeps being updated until
                /// UpdateSummaryHolder returns true from the frame update.
                /// </summary>
                public void Exit()
            {
                frameholder.Exit();
            }

            /// <summary>
            /// Called once per frame. Every path assigns both play outputs, and IsForAds is raised
            /// only by the sea or land view through ref. hsdata is used only when views are
            /// rebuilt.
            /// </summary>
            public bool UpdateSummaryHolder(float DeltaTime, Player player, out bool PressedPlay, out bool PressedPlayLandBattle,
                out bool IsForAds, ref HeroInfo.HSData hsdata)
            {
                IsForAds = false;
                bool UpdateCostOfLandBattulr = false;

                // Rebuild path: runs when an awaited purchase screen has started exiting, or when
                // the previous frame's stamina bar update returned true.
                if (IsWaitingForHackSIlverSpend || ResetNowFromStaminaCountChange)
                {
                    if (FendeMex.PremiumCurrency.Layout.HackSilverForStaminaLayout.StartedExit || ResetNowFromStaminaCountChange)
                    {
                        staminabar = new Generic.StaminaBar(player, 0);


                        // StartedExit is static, so it is cleared here to keep the same exit from
                        // triggering another rebuild.
                        FendeMex.PremiumCurrency.Layout.HackSilverForStaminaLayout.StartedExit = false;
                        IsWaitingForHackSIlverSpend = false;

                        //pickout relic status and pass it to the sub elements

                        if (relicstatus_REF == null) { relicstatus_REF = player.trophy_andworldprogress.trophiesandprogress_FullWave[TownMenu.RoutePicker.RouteSelectionManager.SelectedWaveFromMapScreen].relicstatuses[TownMenu.RoutePicker.RouteSelectionManager.GetIndexForTown()]; }

                        // New views replace the old ones using freshly computed costs; any state
                        // the old sea and land views held is dropped.
                        seasidemanager = new SeaS.SeaSideManager(frameholder.genericframe.WidthWithoutPiintyBits, player,
                            relicstatus, relicstatus_REF, IsSeaCheckPoint, ChainIsBroken,
                            TownMenu.RoutePicker.RouteSelectionManager.GetIndexForTown(),
                            TownMenu.RoutePicker.RouteSelectionManager.SelectedWaveFromMapScreen, st.GetCostForPlay(false, TownMenu.RoutePicker.RouteSelectionManager.GetIndexForTown(),
                TownMenu.RoutePicker.RouteSelectionManager.CurrentWave), IsBlockingLandBattleDraw,
                        ref hsdata);

                        landsidemanager = new LandS.LandSideManager(frameholder.genericframe.WidthWithoutPiintyBits, player, townstatus, relicstatus_REF, IsSeaCheckPoint,
                        ChainIsBroken, TownMenu.RoutePicker.RouteSelectionManager.GetIndexForTown(), 
                        TownMenu.RoutePicker.RouteSelectionManager.SelectedWaveFromMapScreen,
                        st.GetCostForPlay(true, TownMenu.RoutePicker.RouteSelectionManager.GetIndexForTown(),
                TownMenu.RoutePicker.RouteSelectionManager.CurrentWave)  , ref hsdata);


                        // The buttons are recreated with the views, so their state also starts
                        // over after a rebuild.
                        summarybuttons = new SummaryButtons();
                    }
                }

                // Reveal timing: the sea lerper starts moving on the first frame after RevealTimer
                // passes 0.4 s, and the land lerper once it passes 1 s. With 0.25 s frames, the
                // sea moves from the third frame and the land from the fifth.
                if (IsDoingLandBattleReveal)
                {
                    //we need to slide in the old sea and new land
                        if(RevealTimer > 0.4f)
                        {     reveallerper.UpdateLerpHandler(DeltaTime); }

                        // The sea offset is the negated lerper value and is copied every frame,
                        // even before the sea lerper begins advancing.
                        RevealOffset.X = -reveallerper.Value;

                    RevealTimer += DeltaTime;
                    if (RevealTimer > 1)
                    {
                        Landreveallerper.UpdateLerpHandler(DeltaTime);
                        RevealOffsetForLand.X = Landreveallerper.Value;
                    }

                    // The reveal ends only when the land lerper's value equals 0; until then the
                    // presses below are discarded and the manager ignores exit taps.
                    if (Landreveallerper.Value == 0)
                    {
                        IsDoingLandBattleReveal = false;
                    }
                }


                // The frame is updated on every call, whichever view is active, and its result
                // becomes this method's return value.
                bool Exited = frameholder.UpdateSummaryFrameHolder(DeltaTime);


                // With a NotFoundManager, no play press is reported, and the stamina bar and
                // land-cost purchase steps further down are skipped.
                if (notfoundmanager != null)
                {
                    PressedPlay = false;
                    PressedPlayLandBattle = false;
                    notfoundmanager.UpdateNotFoundManager(DeltaTime, player);
                }
                else
                {
                    if (UsingGuardianView)
                    {
                        PressedPlay = false;
                        PressedPlayLandBattle = false;
                        // The press comes only from the guardian view, and a land-battle press is
                        // always false in this branch.
                        PressedPlay = guardianview.UpdateGuardianView(DeltaTime, frameholder.genericframe.Position, player);

                    }
                    else
                    {
                        summarybuttons.UpdateSummaryButtons(DeltaTime, player);
                        // The sea view assigns PressedPlay through out and may raise IsForAds.
                        seasidemanager.UpdateSeaSideManager(DeltaTime, frameholder.genericframe.Position, player, out PressedPlay, ref IsForAds);

                        if (!IsBlockingLandBattleDraw)
                        {
                            
                            // The land view reports its press, may raise IsForAds and may set
                            // UpdateCostOfLandBattulr. A true return replaces it with a freshly
                            // built land view using a new StaminaCosts.
                            bool ShouldGetOut = landsidemanager.UpdateLandSideManager(DeltaTime, frameholder.genericframe.Position, player, out PressedPlayLandBattle, ref IsForAds,
                                ref UpdateCostOfLandBattulr);

                            if (ShouldGetOut) {

                                Economy.StaminaCosts staminaCosts = new Economy.StaminaCosts();

                                landsidemanager = new LandS.LandSideManager(frameholder.genericframe.WidthWithoutPiintyBits, player, townstatus, relicstatus_REF, IsSeaCheckPoint,
                        ChainIsBroken, TownMenu.RoutePicker.RouteSelectionManager.GetIndexForTown(), 
                        TownMenu.RoutePicker.RouteSelectionManager.SelectedWaveFromMapScreen,
                        staminaCosts.GetCostForPlay(true, TownMenu.RoutePicker.RouteSelectionManager.GetIndexForTown(),
                    TownMenu.RoutePicker.RouteSelectionManager.CurrentWave)
                        , ref hsdata);

                            }
                        }
                        else
                        {
                            PressedPlayLandBattle = false;
                        }

                    }

                    // During the reveal, presses from the guardian, sea and land views are all
                    // discarded.
                    if (IsDoingLandBattleReveal)
                    {
                        PressedPlay = false;
                        PressedPlayLandBattle = false;
                    }

                    // Stored for the next call, where true triggers the rebuild at the top of this
                    // method.
                    ResetNowFromStaminaCountChange = staminabar.UpdateStaminaBar(DeltaTime, player);

                    //needs to be like this because we need to wait for the land battle button to be updated to get the ads thing

                    if (UpdateCostOfLandBattulr)
                    {
                        // Only the land view sets this flag. It cancels this frame's land press
                        // and ad flag in favour of opening the purchase screen.
                        PressedPlayLandBattle = false;
                        IsForAds = false;
                        IsWaitingForHackSIlverSpend = true;

                        // The rebuild that picks up new costs waits until
                        // HackSilverForStaminaLayout.StartedExit is raised.
                        FendeMex.PremiumCurrency.PremiumCurrencyManager.ActivatePremiumCurrencyManager(FendeMex.PremiumCurrency.IAPType.ReclaimStaminaForHackSilver);
                    }
                }

                return Exited;
            }

            #region Draw 
            /// <summary>
            /// Draws the frame first, then makes the same view choice as UpdateSummaryHolder,
            /// placing each view from the frame's Position.
            /// </summary>
            public void DrawSummaryHolder(Microsoft.Xna.Framework.Graphics.SpriteBatch pointspritebatch)
            {
                frameholder.DrawSummaryFrameHolder(pointspritebatch);

            

                // The reward view, when it exists, is drawn in place of the guardian view or the
                // land, buttons, sea and stamina bar. The land side is drawn under the sea side.
                if (notfoundmanager != null)
                {
                    notfoundmanager.DrawNotFoundManager(pointspritebatch, frameholder.genericframe.Position);
                }
                else
                {
                    if (UsingGuardianView)
                    {
                        guardianview.DrawGuardianView(pointspritebatch, frameholder.genericframe.Position);
                    }
                    else
                    {
                        if (IsBlockingLandBattleDraw == false)
                        {
                            // The land view is shifted by the reveal's land offset; with no reveal
                            // that offset is zero.
                            landsidemanager.DrawLandSideManager(pointspritebatch, frameholder.genericframe.Position + RevealOffsetForLand);
                        }

                     
                        summarybuttons.DrawSummaryButtons(pointspritebatch);
                         // The buttons take no position argument, while the sea view is shifted by
                         // the sea reveal offset.
                         seasidemanager.DRawSeaSideManager(pointspritebatch, frameholder.genericframe.Position + RevealOffset);

                

                         // The stamina bar uses the frame position with no reveal offset, so it
                         // stays fixed during the reveal.
                         staminabar.DrawStaminaBar(pointspritebatch, frameholder.genericframe.Position, false);
                    }

                  
                }

            }
            #endregion
        }
    }
}
