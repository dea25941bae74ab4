namespace FendeMex
using Localization = SEngine.Localization;
{
using Localization = SEngine.Localization;
    namespace TownMenu.MapViewer.Waves.Icons.SummaryScreen
using Localization = SEngine.Localization;
    {
using Localization = SEngine.Localization;
        /// <summary>
using Localization = SEngine.Localization;
        /// Holds one summary panel for the selected map icon: either the guardian view or the sea
using Localization = SEngine.Localization;
        /// and land sides, plus an optional special-reward view. A new holder is built on every
using Localization = SEngine.Localization;
        /// activation and after returning from an advert.
using Localization = SEngine.Localization;
        /// </summary>
using Localization = SEngine.Localization;
        class SummaryHolder
using Localization = SEngine.Localization;
        {
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
            /// <summary>
using Localization = SEngine.Localization;
            /// Static, so the first land battle slide-in plays once per app run and not once per
using Localization = SEngine.Localization;
            /// holder.
using Localization = SEngine.Localization;
            /// </summary>
using Localization = SEngine.Localization;
            private static bool HasDoneReveal = false;
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
            private SummaryFrameHolder frameholder;
using Localization = SEngine.Localization;
            private SummaryButtons summarybuttons;
using Localization = SEngine.Localization;
            private LandS.LandSideManager landsidemanager;
using Localization = SEngine.Localization;
            private SeaS.SeaSideManager seasidemanager;
using Localization = SEngine.Localization;
            private RELICSTATUS relicstatus;
using Localization = SEngine.Localization;
            private TOWNSTATUS townstatus;
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
            private RelicStatus relicstatus_REF;
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
            bool IsSeaCheckPoint;
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
            bool ChainIsBroken;
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
            Generic.StaminaBar staminabar;
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
            NotFoundS.NotFoundManager notfoundmanager;
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
            bool IsBlockingLandBattleDraw;
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
            Guardian.GuardianView guardianview;
using Localization = SEngine.Localization;
            bool UsingGuardianView;
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
            public bool IsDoingLandBattleReveal;
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
            private SEngine.LerpHandler_Float reveallerper;
using Localization = SEngine.Localization;
            private float RevealTimer;
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
            private SEngine.LerpHandler_Float Landreveallerper;
using Localization = SEngine.Localization;
            private Microsoft.Xna.Framework.Vector2 RevealOffset;
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
            private Microsoft.Xna.Framework.Vector2 RevealOffsetForLand;
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
            /// <summary>
using Localization = SEngine.Localization;
            /// Shared by all map icons; set by code outside this file.
using Localization = SEngine.Localization;
            /// </summary>
using Localization = SEngine.Localization;
            internal static bool PremiumCurrencyJustExited = true; //this is to stop hacked silver purchageables being re poped up for all map icons
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
            bool IsWaitingForHackSIlverSpend;
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
            Economy.StaminaCosts st;
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
            /// <summary>
using Localization = SEngine.Localization;
            /// Set from the stamina bar's update each frame; when true, the next update rebuilds
using Localization = SEngine.Localization;
            /// the stamina bar, both sides and the buttons.
using Localization = SEngine.Localization;
            /// </summary>
using Localization = SEngine.Localization;
            bool ResetNowFromStaminaCountChange;
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
            public SummaryHolder(Player player, ref HeroInfo.HSData hsdata)
using Localization = SEngine.Localization;
            {
using Localization = SEngine.Localization;
                ResetNowFromStaminaCountChange = false;
using Localization = SEngine.Localization;
                RevealOffset = Microsoft.Xna.Framework.Vector2.Zero;
using Localization = SEngine.Localization;
                RevealOffsetForLand = Microsoft.Xna.Framework.Vector2.Zero;
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                IsDoingLandBattleReveal = false;
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                //CHAIN IS BROKEN
using Localization = SEngine.Localization;
                ChainIsBroken = false;
using Localization = SEngine.Localization;
                // ChainIsBroken becomes true if any town at or before this town, in any wave up to
using Localization = SEngine.Localization;
                // the current one, is not NOTHELD. Only later towns of a wave are skipped.
using Localization = SEngine.Localization;
                int indexfortown = TownMenu.RoutePicker.RouteSelectionManager.GetIndexForTown();
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                //need to know how many waves
using Localization = SEngine.Localization;
                for (int ChainCounter = 0; ChainCounter < player.trophy_andworldprogress.trophiesandprogress_FullWave.Count; ChainCounter++)
using Localization = SEngine.Localization;
                { 
using Localization = SEngine.Localization;
                    // Waves past CurrentWave end the scan, so only waves 0 to CurrentWave are
using Localization = SEngine.Localization;
                    // checked.
using Localization = SEngine.Localization;
                    if (ChainCounter <= TownMenu.RoutePicker.RouteSelectionManager.CurrentWave)
using Localization = SEngine.Localization;
                    {
using Localization = SEngine.Localization;
                        for (int DidChainBreak = 0; DidChainBreak < player.trophy_andworldprogress.trophiesandprogress_FullWave[ChainCounter].relicstatuses.Length; DidChainBreak++)
using Localization = SEngine.Localization;
                        {
using Localization = SEngine.Localization;
                            if (player.trophy_andworldprogress.trophiesandprogress_FullWave[ChainCounter].relicstatuses[DidChainBreak].Thisrelicstatus != RELICSTATUS.NOTHELD)
using Localization = SEngine.Localization;
                            {
using Localization = SEngine.Localization;
                                // The second test is always false inside the outer if, so only the
using Localization = SEngine.Localization;
                                // town index decides it. Example: with indexfortown 2, town 3 is
using Localization = SEngine.Localization;
                                // skipped and town 1 breaks the chain.
using Localization = SEngine.Localization;
                                if (!(DidChainBreak > indexfortown) || TownMenu.RoutePicker.RouteSelectionManager.CurrentWave < ChainCounter)
using Localization = SEngine.Localization;
                                {
using Localization = SEngine.Localization;
                                    ChainIsBroken = true;
using Localization = SEngine.Localization;
                                    break;
using Localization = SEngine.Localization;
                                }
using Localization = SEngine.Localization;
                            }
using Localization = SEngine.Localization;
                        }
using Localization = SEngine.Localization;
                        if (ChainIsBroken)
using Localization = SEngine.Localization;
                        {
using Localization = SEngine.Localization;
                            break;
using Localization = SEngine.Localization;
                        }
using Localization = SEngine.Localization;
                    }
using Localization = SEngine.Localization;
                    else { break; }
using Localization = SEngine.Localization;
                }
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                // This uses the selected wave, while the chain scan above uses CurrentWave.
using Localization = SEngine.Localization;
                IsSeaCheckPoint = CheckPoints.IsThisAcheckPoint(TownMenu.RoutePicker.RouteSelectionManager.GetIndexForTown(),
using Localization = SEngine.Localization;
                    TownMenu.RoutePicker.RouteSelectionManager.SelectedWaveFromMapScreen);
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                staminabar = new Generic.StaminaBar(player, 0);
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                frameholder = new SummaryFrameHolder();
using Localization = SEngine.Localization;
                summarybuttons = new SummaryButtons();
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                // One cost table is shared by the constructor and the rebuilds in
using Localization = SEngine.Localization;
                // UpdateSummaryHolder.
using Localization = SEngine.Localization;
                st = new Economy.StaminaCosts();
using Localization = SEngine.Localization;
                //pickout relic status and pass it to the sub elements
using Localization = SEngine.Localization;
                if (!TownMenu.RoutePicker.RouteSelectionManager.SelectedIconIsGuardian)
using Localization = SEngine.Localization;
                {
using Localization = SEngine.Localization;
                    // Only set for non-guardian icons. Guardian icons leave relicstatus_REF null,
using Localization = SEngine.Localization;
                    // so UseBoth is decided by the guardian branch.
using Localization = SEngine.Localization;
                    relicstatus_REF = player.trophy_andworldprogress.trophiesandprogress_FullWave[TownMenu.RoutePicker.RouteSelectionManager.SelectedWaveFromMapScreen].relicstatuses[TownMenu.RoutePicker.RouteSelectionManager.GetIndexForTown()];
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                    relicstatus = player.trophy_andworldprogress.trophiesandprogress_FullWave[TownMenu.RoutePicker.RouteSelectionManager.SelectedWaveFromMapScreen].relicstatuses[TownMenu.RoutePicker.RouteSelectionManager.GetIndexForTown()].Thisrelicstatus;
using Localization = SEngine.Localization;
                    townstatus = player.trophy_andworldprogress.trophiesandprogress_FullWave[TownMenu.RoutePicker.RouteSelectionManager.SelectedWaveFromMapScreen].relicstatuses[TownMenu.RoutePicker.RouteSelectionManager.GetIndexForTown()].ThisTownStatus;
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                    // Before the first raid only the sea side is updated and drawn.
using Localization = SEngine.Localization;
                    if(player.stats.TotalRaidsAttempted == 0)
using Localization = SEngine.Localization;
                    {
using Localization = SEngine.Localization;
                        this.IsBlockingLandBattleDraw = true;
using Localization = SEngine.Localization;
                    }
using Localization = SEngine.Localization;
                    else
using Localization = SEngine.Localization;
                    {
using Localization = SEngine.Localization;
                        IsBlockingLandBattleDraw = false;
using Localization = SEngine.Localization;
                    }
using Localization = SEngine.Localization;
                }
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                 UsingGuardianView = false;
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                 bool UseBoth;
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                if(relicstatus_REF != null)
using Localization = SEngine.Localization;
                {
using Localization = SEngine.Localization;
                    if (relicstatus_REF.Thisrelicstatus == RELICSTATUS.NOTHELD)
using Localization = SEngine.Localization;
                    {
using Localization = SEngine.Localization;
                        UseBoth = true;
using Localization = SEngine.Localization;
                    }
using Localization = SEngine.Localization;
                    else
using Localization = SEngine.Localization;
                    {
using Localization = SEngine.Localization;
                        UseBoth = false;
using Localization = SEngine.Localization;
                    }
using Localization = SEngine.Localization;
                }
using Localization = SEngine.Localization;
                else
using Localization = SEngine.Localization;
                {
using Localization = SEngine.Localization;
                    UseBoth = false;
using Localization = SEngine.Localization;
                }
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                if (TownMenu.RoutePicker.RouteSelectionManager.SelectedIconIsGuardian)
using Localization = SEngine.Localization;
                {
using Localization = SEngine.Localization;
                    guardianview = new Guardian.GuardianView(player, TownMenu.RoutePicker.RouteSelectionManager.GetIndexForTown(),
using Localization = SEngine.Localization;
                       TownMenu.RoutePicker.RouteSelectionManager.SelectedWaveFromMapScreen);
using Localization = SEngine.Localization;
                    UsingGuardianView = true;
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                    frameholder.genericframe.SetHeading(SEngine.Localization.Localization.GetText(2064));
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                    // Guardian icons always check for a special target reward.
using Localization = SEngine.Localization;
                    UseBoth = true;
using Localization = SEngine.Localization;
                }
using Localization = SEngine.Localization;
                else
using Localization = SEngine.Localization;
                {//nott guardian
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                    // The reveal starts only on a player's second visit, when exactly one raid has
using Localization = SEngine.Localization;
                    // been attempted. The static flag stops it from playing again after a rebuild.
using Localization = SEngine.Localization;
                    if (player.stats.TotalRaidsAttempted == 1 && HasDoneReveal == false)
using Localization = SEngine.Localization;
                    {
using Localization = SEngine.Localization;
                        HasDoneReveal = true;
using Localization = SEngine.Localization;
                        IsDoingLandBattleReveal = true;
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                        reveallerper = new SEngine.LerpHandler_Float();
using Localization = SEngine.Localization;
                        // The sea offset is negated when applied, so it slides from +256 back to
using Localization = SEngine.Localization;
                        // 0.
using Localization = SEngine.Localization;
                        reveallerper.SetLerp(true, -256, 0, 1f, false);
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                        Landreveallerper = new SEngine.LerpHandler_Float();
using Localization = SEngine.Localization;
                        Landreveallerper.SetLerp(true, 1024, 0, 1f, false);
using Localization = SEngine.Localization;
                        // Starting the land side 1024 to the right keeps it off screen until its
using Localization = SEngine.Localization;
                        // lerp runs.
using Localization = SEngine.Localization;
                        RevealOffsetForLand.X = Landreveallerper.Value;
using Localization = SEngine.Localization;
                    }
using Localization = SEngine.Localization;
                    //land and sea
using Localization = SEngine.Localization;
                    seasidemanager = new SeaS.SeaSideManager(frameholder.genericframe.WidthWithoutPiintyBits, player,
using Localization = SEngine.Localization;
                        relicstatus, relicstatus_REF, IsSeaCheckPoint, ChainIsBroken, TownMenu.RoutePicker.RouteSelectionManager.GetIndexForTown(),
using Localization = SEngine.Localization;
                        TownMenu.RoutePicker.RouteSelectionManager.SelectedWaveFromMapScreen              , st.GetCostForPlay(false, TownMenu.RoutePicker.RouteSelectionManager.GetIndexForTown(),
using Localization = SEngine.Localization;
                        TownMenu.RoutePicker.RouteSelectionManager.CurrentWave), IsBlockingLandBattleDraw,
using Localization = SEngine.Localization;
                        ref hsdata);
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                    landsidemanager = new LandS.LandSideManager(frameholder.genericframe.WidthWithoutPiintyBits, player, townstatus, relicstatus_REF, IsSeaCheckPoint,
using Localization = SEngine.Localization;
                        ChainIsBroken, TownMenu.RoutePicker.RouteSelectionManager.GetIndexForTown(), 
using Localization = SEngine.Localization;
                        TownMenu.RoutePicker.RouteSelectionManager.SelectedWaveFromMapScreen,
using Localization = SEngine.Localization;
                        st.GetCostForPlay(true, TownMenu.RoutePicker.RouteSelectionManager.GetIndexForTown(),
using Localization = SEngine.Localization;
                        TownMenu.RoutePicker.RouteSelectionManager.CurrentWave)
using Localization = SEngine.Localization;
                        , ref hsdata);
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
               
using Localization = SEngine.Localization;
                }
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                // A special reward view is only made for not-held towns or guardians. A negative
using Localization = SEngine.Localization;
                // result means no reward, so notfoundmanager stays null.
using Localization = SEngine.Localization;
                if (UseBoth)
using Localization = SEngine.Localization;
                {
using Localization = SEngine.Localization;
                   int nffeseintwave = Economy.TargetRewards.DoesThisLevelHaveASpecialTargetReward(TownMenu.RoutePicker.RouteSelectionManager.SelectedWaveFromMapScreen,
using Localization = SEngine.Localization;
                      TownMenu.RoutePicker.RouteSelectionManager.GetIndexForTown());
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                    if (nffeseintwave >= 0)
using Localization = SEngine.Localization;
                    {
using Localization = SEngine.Localization;
                        notfoundmanager = new NotFoundS.NotFoundManager(nffeseintwave,
using Localization = SEngine.Localization;
                           (Game.World.Data.TownName)TownMenu.RoutePicker.RouteSelectionManager.GetIndexForTown(), player,
using Localization = SEngine.Localization;
                           TownMenu.RoutePicker.RouteSelectionManager.SelectedWaveFromMapScreen);
using Localization = SEngine.Localization;
                    }
using Localization = SEngine.Localization;
                }
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                    
using Localization = SEngine.Localization;
            }
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                public void Exit()
using Localization = SEngine.Localization;
            {
using Localization = SEngine.Localization;
                frameholder.Exit();
using Localization = SEngine.Localization;
            }
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
            /// <summary>
using Localization = SEngine.Localization;
            /// Returns true once the frame has finished exiting. All out flags are cleared while
using Localization = SEngine.Localization;
            /// the reveal runs, while the reward view is shown, or when a stamina purchase starts.
using Localization = SEngine.Localization;
            /// </summary>
using Localization = SEngine.Localization;
            public bool UpdateSummaryHolder(float DeltaTime, Player player, out bool PressedPlay, out bool PressedPlayLandBattle,
using Localization = SEngine.Localization;
                out bool IsForAds, ref HeroInfo.HSData hsdata)
using Localization = SEngine.Localization;
            {
using Localization = SEngine.Localization;
                IsForAds = false;
using Localization = SEngine.Localization;
                bool UpdateCostOfLandBattulr = false;
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                // Rebuilds after the premium currency layout starts exiting or the stamina count
using Localization = SEngine.Localization;
                // changes, so the sides show the new stamina and costs.
using Localization = SEngine.Localization;
                if (IsWaitingForHackSIlverSpend || ResetNowFromStaminaCountChange)
using Localization = SEngine.Localization;
                {
using Localization = SEngine.Localization;
                    if (FendeMex.PremiumCurrency.Layout.HackSilverForStaminaLayout.StartedExit || ResetNowFromStaminaCountChange)
using Localization = SEngine.Localization;
                    {
using Localization = SEngine.Localization;
                        staminabar = new Generic.StaminaBar(player, 0);
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                        // Clears the shared exit flag so other holders do not rebuild from the
using Localization = SEngine.Localization;
                        // same exit.
using Localization = SEngine.Localization;
                        FendeMex.PremiumCurrency.Layout.HackSilverForStaminaLayout.StartedExit = false;
using Localization = SEngine.Localization;
                        IsWaitingForHackSIlverSpend = false;
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                        //pickout relic status and pass it to the sub elements
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                        if (relicstatus_REF == null) { relicstatus_REF = player.trophy_andworldprogress.trophiesandprogress_FullWave[TownMenu.RoutePicker.RouteSelectionManager.SelectedWaveFromMapScreen].relicstatuses[TownMenu.RoutePicker.RouteSelectionManager.GetIndexForTown()]; }
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                        seasidemanager = new SeaS.SeaSideManager(frameholder.genericframe.WidthWithoutPiintyBits, player,
using Localization = SEngine.Localization;
                            relicstatus, relicstatus_REF, IsSeaCheckPoint, ChainIsBroken,
using Localization = SEngine.Localization;
                            TownMenu.RoutePicker.RouteSelectionManager.GetIndexForTown(),
using Localization = SEngine.Localization;
                            TownMenu.RoutePicker.RouteSelectionManager.SelectedWaveFromMapScreen, st.GetCostForPlay(false, TownMenu.RoutePicker.RouteSelectionManager.GetIndexForTown(),
using Localization = SEngine.Localization;
                TownMenu.RoutePicker.RouteSelectionManager.CurrentWave), IsBlockingLandBattleDraw,
using Localization = SEngine.Localization;
                        ref hsdata);
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                        landsidemanager = new LandS.LandSideManager(frameholder.genericframe.WidthWithoutPiintyBits, player, townstatus, relicstatus_REF, IsSeaCheckPoint,
using Localization = SEngine.Localization;
                        ChainIsBroken, TownMenu.RoutePicker.RouteSelectionManager.GetIndexForTown(), 
using Localization = SEngine.Localization;
                        TownMenu.RoutePicker.RouteSelectionManager.SelectedWaveFromMapScreen,
using Localization = SEngine.Localization;
                        st.GetCostForPlay(true, TownMenu.RoutePicker.RouteSelectionManager.GetIndexForTown(),
using Localization = SEngine.Localization;
                TownMenu.RoutePicker.RouteSelectionManager.CurrentWave)  , ref hsdata);
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                        summarybuttons = new SummaryButtons();
using Localization = SEngine.Localization;
                    }
using Localization = SEngine.Localization;
                }
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                if (IsDoingLandBattleReveal)
using Localization = SEngine.Localization;
                {
using Localization = SEngine.Localization;
                    //we need to slide in the old sea and new land
using Localization = SEngine.Localization;
                        if(RevealTimer > 0.4f)
using Localization = SEngine.Localization;
                        {     reveallerper.UpdateLerpHandler(DeltaTime); }
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                        RevealOffset.X = -reveallerper.Value;
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                    RevealTimer += DeltaTime;
using Localization = SEngine.Localization;
                    if (RevealTimer > 1)
using Localization = SEngine.Localization;
                    {
using Localization = SEngine.Localization;
                        Landreveallerper.UpdateLerpHandler(DeltaTime);
using Localization = SEngine.Localization;
                        RevealOffsetForLand.X = Landreveallerper.Value;
using Localization = SEngine.Localization;
                    }
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                    // The reveal ends only when the land lerp reaches exactly 0. Play presses are
using Localization = SEngine.Localization;
                    // blocked until then.
using Localization = SEngine.Localization;
                    if (Landreveallerper.Value == 0)
using Localization = SEngine.Localization;
                    {
using Localization = SEngine.Localization;
                        IsDoingLandBattleReveal = false;
using Localization = SEngine.Localization;
                    }
using Localization = SEngine.Localization;
                }
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                bool Exited = frameholder.UpdateSummaryFrameHolder(DeltaTime);
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                // While a special reward view exists, it replaces both play buttons.
using Localization = SEngine.Localization;
                if (notfoundmanager != null)
using Localization = SEngine.Localization;
                {
using Localization = SEngine.Localization;
                    PressedPlay = false;
using Localization = SEngine.Localization;
                    PressedPlayLandBattle = false;
using Localization = SEngine.Localization;
                    notfoundmanager.UpdateNotFoundManager(DeltaTime, player);
using Localization = SEngine.Localization;
                }
using Localization = SEngine.Localization;
                else
using Localization = SEngine.Localization;
                {
using Localization = SEngine.Localization;
                    if (UsingGuardianView)
using Localization = SEngine.Localization;
                    {
using Localization = SEngine.Localization;
                        PressedPlay = false;
using Localization = SEngine.Localization;
                        PressedPlayLandBattle = false;
using Localization = SEngine.Localization;
                        // The guardian view only reports a sea-style play press.
using Localization = SEngine.Localization;
                        PressedPlay = guardianview.UpdateGuardianView(DeltaTime, frameholder.genericframe.Position, player);
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                    }
using Localization = SEngine.Localization;
                    else
using Localization = SEngine.Localization;
                    {
using Localization = SEngine.Localization;
                        summarybuttons.UpdateSummaryButtons(DeltaTime, player);
using Localization = SEngine.Localization;
                        seasidemanager.UpdateSeaSideManager(DeltaTime, frameholder.genericframe.Position, player, out PressedPlay, ref IsForAds);
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                        if (!IsBlockingLandBattleDraw)
using Localization = SEngine.Localization;
                        {
using Localization = SEngine.Localization;
                            
using Localization = SEngine.Localization;
                            bool ShouldGetOut = landsidemanager.UpdateLandSideManager(DeltaTime, frameholder.genericframe.Position, player, out PressedPlayLandBattle, ref IsForAds,
using Localization = SEngine.Localization;
                                ref UpdateCostOfLandBattulr);
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                            // The land side asks to be rebuilt, with a freshly read cost.
using Localization = SEngine.Localization;
                            if (ShouldGetOut) {
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                                Economy.StaminaCosts staminaCosts = new Economy.StaminaCosts();
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                                landsidemanager = new LandS.LandSideManager(frameholder.genericframe.WidthWithoutPiintyBits, player, townstatus, relicstatus_REF, IsSeaCheckPoint,
using Localization = SEngine.Localization;
                        ChainIsBroken, TownMenu.RoutePicker.RouteSelectionManager.GetIndexForTown(), 
using Localization = SEngine.Localization;
                        TownMenu.RoutePicker.RouteSelectionManager.SelectedWaveFromMapScreen,
using Localization = SEngine.Localization;
                        staminaCosts.GetCostForPlay(true, TownMenu.RoutePicker.RouteSelectionManager.GetIndexForTown(),
using Localization = SEngine.Localization;
                    TownMenu.RoutePicker.RouteSelectionManager.CurrentWave)
using Localization = SEngine.Localization;
                        , ref hsdata);
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                            }
using Localization = SEngine.Localization;
                        }
using Localization = SEngine.Localization;
                        else
using Localization = SEngine.Localization;
                        {
using Localization = SEngine.Localization;
                            PressedPlayLandBattle = false;
using Localization = SEngine.Localization;
                        }
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                    }
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                    if (IsDoingLandBattleReveal)
using Localization = SEngine.Localization;
                    {
using Localization = SEngine.Localization;
                        PressedPlay = false;
using Localization = SEngine.Localization;
                        PressedPlayLandBattle = false;
using Localization = SEngine.Localization;
                    }
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                    // The result is read on the next frame to trigger a full rebuild.
using Localization = SEngine.Localization;
                    ResetNowFromStaminaCountChange = staminabar.UpdateStaminaBar(DeltaTime, player);
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                    //needs to be like this because we need to wait for the land battle button to be updated to get the ads thing
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                    if (UpdateCostOfLandBattulr)
using Localization = SEngine.Localization;
                    {
using Localization = SEngine.Localization;
                        PressedPlayLandBattle = false;
using Localization = SEngine.Localization;
                        IsForAds = false;
using Localization = SEngine.Localization;
                        IsWaitingForHackSIlverSpend = true;
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                        FendeMex.PremiumCurrency.PremiumCurrencyManager.ActivatePremiumCurrencyManager(FendeMex.PremiumCurrency.IAPType.ReclaimStaminaForHackSilver);
using Localization = SEngine.Localization;
                    }
using Localization = SEngine.Localization;
                }
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                return Exited;
using Localization = SEngine.Localization;
            }
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
            #region Draw 
using Localization = SEngine.Localization;
            public void DrawSummaryHolder(Microsoft.Xna.Framework.Graphics.SpriteBatch pointspritebatch)
using Localization = SEngine.Localization;
            {
using Localization = SEngine.Localization;
                frameholder.DrawSummaryFrameHolder(pointspritebatch);
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
            
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                // Draw order is guardian view, then reward view, then land, buttons, sea and
using Localization = SEngine.Localization;
                // stamina bar. The land side is drawn under the sea side.
using Localization = SEngine.Localization;
                if (UsingGuardianView)
using Localization = SEngine.Localization;
                {
using Localization = SEngine.Localization;
                    guardianview.DrawGuardianView(pointspritebatch, frameholder.genericframe.Position);
using Localization = SEngine.Localization;
                }
using Localization = SEngine.Localization;
                else
using Localization = SEngine.Localization;
                {
using Localization = SEngine.Localization;
                    if (notfoundmanager != null)
using Localization = SEngine.Localization;
                    {
using Localization = SEngine.Localization;
                        notfoundmanager.DrawNotFoundManager(pointspritebatch, frameholder.genericframe.Position);
using Localization = SEngine.Localization;
                    }
using Localization = SEngine.Localization;
                    else
using Localization = SEngine.Localization;
                    {
using Localization = SEngine.Localization;
                        if (IsBlockingLandBattleDraw == false)
using Localization = SEngine.Localization;
                        {
using Localization = SEngine.Localization;
                            landsidemanager.DrawLandSideManager(pointspritebatch, frameholder.genericframe.Position + RevealOffsetForLand);
using Localization = SEngine.Localization;
                        }
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                     
using Localization = SEngine.Localization;
                        summarybuttons.DrawSummaryButtons(pointspritebatch);
using Localization = SEngine.Localization;
                         seasidemanager.DRawSeaSideManager(pointspritebatch, frameholder.genericframe.Position + RevealOffset);
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                         staminabar.DrawStaminaBar(pointspritebatch, frameholder.genericframe.Position, false);
using Localization = SEngine.Localization;
                    }
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                  
using Localization = SEngine.Localization;
                }
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
            }
using Localization = SEngine.Localization;
            #endregion
using Localization = SEngine.Localization;
        }
using Localization = SEngine.Localization;
    }
using Localization = SEngine.Localization;
}
using Localization = SEngine.Localization;
