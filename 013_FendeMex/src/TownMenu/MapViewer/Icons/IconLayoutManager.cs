/*
 * Builds, places and runs the icons for one wave of the map screen. The constructor works out how
 * many icons to show, creates them, and hands them to PositionSetUp for placement and bridges. It
 * then applies tutorial shifts and marks the guardian icon and a closing question-mark icon.
 * AutoSelectFirstValid picks the icon that starts selected, and UpdateIconLayoutManager handles
 * taps. Both write the choice into static state on RouteSelectionManager, WaveWrapManager and
 * MapViewManager, which the rest of the town menu reads. Taps are ignored while returning from a
 * raid, while the icon pop-up is open, or while the revised summary is active.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.GenericUI;
using FendeMex.HeroInfo;
using FendeMex.TownMenu.MapViewer.Waves.Icons.SummaryScreen;
using FendeMex.TownMenu.RoutePicker;
using FendeMex.TownMenu.World;
using FendeMex.TutorialSystem.TownMenuTutorial;

namespace FendeMex.TownMenu.MapViewer.Icons
{
    internal class IconLayoutManager
    {
        public IconLayoutManager(TrophyCollection trophycollectionforthisWave, ref Vector2 Origin, ref bool ChainIsBroken, ref float WaveVerticalOrigin, float TitleHeight, int _WaveIndex, Player player, MapViewMode mapviewmode)
        {
            // Cleared here so that a summary left active earlier does not keep suppressing taps on
            // these new icons in UpdateIconLayoutManager.
            SummaryScreenManager.RevisedSummaryIsActive = false;

            WaveIndex = _WaveIndex;

            bool setLastToHotMark;
            int iconIndexForGuardian = -1;
            int numIconsBeforePointless;

            // Icons beyond numIconsBeforePointless get no relic data. For example, with 10 relics
            // and a reward stage index of 9 in this wave, iconCount is 12, so icons 10 and 11 are
            // placeholders. With index 4, iconCount is 7 and all seven use relic data.
            int iconCount = GetIconCount(player, trophycollectionforthisWave, ref iconIndexForGuardian, out setLastToHotMark, _WaveIndex, out numIconsBeforePointless);

            icons = new Icon[iconCount];

            // A local copy passed by ref to every Icon constructor, so a change made while
            // building one icon is seen by the icons after it. The caller's ChainIsBroken is only
            // updated later by PositionSetUp.
            bool chainBroken = ChainIsBroken;
            for (int i = 0; i < iconCount; i++)
            {
                if (i < numIconsBeforePointless)
                {
                    // The unlocked flag comes from the relic just before this one, or from the
                    // last relic of the previous wave for icon 0.
                    icons[i] = new Icon(i, trophycollectionforthisWave.relicstatuses[i], WaveIndex, IsPreviousIconUnlocked(i, WaveIndex, player), ref chainBroken, player, WaveVerticalOrigin, mapviewmode, iconCount, true);
                }
                else
                {
                    // Placeholder icons past the relic data have no relic status and are always
                    // treated as following a locked icon.
                    icons[i] = new Icon(i, null, WaveIndex, false, ref chainBroken, player, WaveVerticalOrigin, mapviewmode, iconCount, false);
                }
            }

            // Sets each icon's position and bridge, and advances Origin, ChainIsBroken and
            // WaveVerticalOrigin so the next wave's layout can follow on.
            PositionSetUp.SetUpPositionsForIcons(icons, ref Origin, ref ChainIsBroken, ref WaveVerticalOrigin, TitleHeight);

            bool yPositionFound = false;
            // Scans from the end so that only the last icon flagged for Y location adds its Y to
            // the shared NewIconYPosition. Once yPositionFound is set, later iterations do
            // nothing.
            for (int j = icons.Length - 1; j > -1; j--)
            {
                if (!yPositionFound)
                {
                    if (icons[j].UseThisIconForYLocation)
                    {
                        MapViewManager.NewIconYPosition += icons[j].vLocation.Y;
                        yPositionFound = true;
                    }
                }
            }

            // Must run after PositionSetUp, because the tutorial shifts are added to the Y
            // positions it sets.
            SetUpForTutorials(player, ref WaveVerticalOrigin);
            if (iconIndexForGuardian != -1)
            {
                icons[iconIndexForGuardian].SetGuardian();
            }

            if (setLastToHotMark)
            {
                icons[icons.Length - 1].SetQuestionMark();
            }
        }

        private void SetUpForTutorials(Player player, ref float WaveVerticalOrigin)
        {
            // Only the first two raids get tutorial handling here. When coming back from the first
            // raid, icons from index 1 on are given staggered spawn delays.
            if (player.stats.TotalRaidsAttempted < 2L)
            {
                if (menuStateManager.menustate == MenuState.ReturnFromRaid || menuStateManager.menustate == MenuState.ReturnFromRaidSetUp)
                {
                    if (player.stats.TotalRaidsAttempted == 1L)
                    {
                        SetUpSpawnDelays(1, -1);
                    }
                }
                else
                {
                    // Before any raid on a normal visit, the whole row moves down 100 and the
                    // origin moves with it, so the content that follows stays below.
                    float verticalShift = 100f;
                    icons[0].AddTapReminder();
                    for (int i = 0; i < icons.Length; i++)
                    {
                        icons[i].vLocation.Y += verticalShift;
                    }

                    WaveVerticalOrigin += verticalShift;
                }
            }

            // Looks for the first relic in wave 0 whose barricade health is zero or less, whatever
            // WaveIndex this layout has. Only that icon stays lit and gets the tap reminder; every
            // other icon is darkened, locked and stripped of its glow.
            if (TownTutorialManager.activetowntutorial == ActiveTownTutorial.GoToFirstLandBattle)
            {
                int firstOpenIndex = -1;
                for (int j = 0; j < player.trophy_andworldprogress.trophiesandprogress_FullWave[0].relicstatuses.Length; j++)
                {
                    if (player.trophy_andworldprogress.trophiesandprogress_FullWave[0].relicstatuses[j].BarricadeHealthRemaining <= 0)
                    {
                        if (firstOpenIndex < 0)
                        {
                            firstOpenIndex = j;
                        }
                    }
                }

                float tutorialShift = 100f;
                for (int k = 0; k < icons.Length; k++)
                {
                    if (k != firstOpenIndex)
                    {
                        icons[k].SetDarkness(true);
                        icons[k].iconframe.SetLocked();
                        icons[k].HasIconGlow = false;
                    }

                    // Every icon, including the open one, is shifted and deselected, so nothing
                    // starts selected during this tutorial.
                    icons[k].vLocation.Y += tutorialShift;
                    icons[k].Selected = false;
                }

                WaveVerticalOrigin += tutorialShift;
                icons[firstOpenIndex].AddTapReminder();
                icons[firstOpenIndex].Selected = false;
            }
        }

        /// <summary>
        /// Defaults to one icon per relic. With no raids attempted, only the first icon is shown.
        /// Otherwise the reward target reached by the number of defeated guardians gives a stage
        /// index and a wave. Only when that wave is this one is the row cut to index + 3 icons: the
        /// guardian sits at index + 1 and a question mark sits last. For example, index 4 gives
        /// icons 0 to 6, the guardian at 5 and the question mark at 6. iconIndexForGuardian is left
        /// as the caller set it otherwise.
        /// </summary>
        private int GetIconCount(Player player, TrophyCollection trophycollectionforthisWave, ref int iconIndexForGuardian, out bool SetLastToQuestionMark, int _WaveIndex, out int NumberBeforePointlessOnes)
        {
            SetLastToQuestionMark = false;
            int iconCount = trophycollectionforthisWave.relicstatuses.Length;
            NumberBeforePointlessOnes = iconCount;
            if (player.stats.TotalRaidsAttempted == 0L)
            {
                iconCount = 1;
                NumberBeforePointlessOnes = iconCount;
            }
            else
            {
                int index;
                int rewardWaveIndex;
                FendeMex.Economy.TargetRewards.GetRewardToLevel(player.trophy_andworldprogress.GuardiansDefeated_TargetREwardIsArray_XisWave_YIsStage.Count, out index, out rewardWaveIndex);
                if (rewardWaveIndex == _WaveIndex)
                {
                    iconCount = index + 3;
                    iconIndexForGuardian = index + 1;
                    SetLastToQuestionMark = true;
                }
            }

            return iconCount;
        }

        /// <summary>
        /// An EndingIndex of -1 means through the last icon.
        /// </summary>
        private void SetUpSpawnDelays(int StartingIndex, int EndingIndex = -1)
        {
            if (EndingIndex == -1)
            {
                EndingIndex = icons.Length;
            }

            float SpawnDelayFromStart = 0.06f;
            // (int)(1 / 0.06) is 16, and the increment comes first, so the first icon gets order
            // 17, the next 18, and so on.
            int spawnOrder = (int)(1f / SpawnDelayFromStart);
            for (int i = StartingIndex; i < EndingIndex; i++)
            {
                spawnOrder++;
                icons[i].SetUpSpawnDelay(spawnOrder, SpawnDelayFromStart);
            }
        }

        /// <summary>
        /// Makes one pass to collect the guardian, the checkpoints, the first untaken relic and the
        /// first unbeaten land battle, then chooses the icon to start selected and publishes it to
        /// the route state.
        /// </summary>
        public void AutoSelectFirstValid()
        {
            bool lockedIconFound = false;
            int guardianIndex = -1;
            int firstOpenUnbeatenIndex = -1;
            int firstRelicNotTakenIndex = -1;
            int lastCheckpointIndex = -1;
            int barrierCheckpointIndex = -1;
            int firstUnbeatenLandBattleIndex = -1;
            for (int i = 0; i < icons.Length; i++)
            {
                if (icons[i].IsLocked)
                {
                    lockedIconFound = true;
                }

                if (icons[i].IsGuardian)
                {
                    if (guardianIndex == -1)
                    {
                        guardianIndex = i;
                    }
                }

                if (firstUnbeatenLandBattleIndex == -1 && !icons[i].LandBattleIsBeaten)
                {
                    firstUnbeatenLandBattleIndex = i;
                }

                if (icons[i].HasOpenedUnBeatenLandbattle)
                {
                    if (firstOpenUnbeatenIndex == -1)
                    {
                        firstOpenUnbeatenIndex = i;
                    }
                }

                // Checkpoints count only until the first locked icon. lockedIconFound is set
                // earlier in the same iteration, so a locked checkpoint is itself excluded.
                if (!lockedIconFound && CheckPoints.IsThisAcheckPoint(i, WaveIndex))
                {
                    lastCheckpointIndex = i;
                }

                // Records the checkpoint in effect when the first icon using barrier status
                // appears. If no checkpoint has been seen yet, it stays -1 and can be set again at
                // a later barrier icon.
                if (icons[i].UsingBarrierStatus && barrierCheckpointIndex == -1)
                {
                    barrierCheckpointIndex = lastCheckpointIndex;
                }

                if (firstRelicNotTakenIndex == -1 && icons[i].RelicNotTaken)
                {
                    firstRelicNotTakenIndex = i;
                }
            }

            int selectedIndex = -1;
            // With no guardian, guardianIndex is -1 and this test always passes. An open unbeaten
            // battle then cannot be at or before -1, so selectedIndex stays -1 and falls back to
            // icon 0 below.
            if (firstRelicNotTakenIndex >= guardianIndex)
            {
                if (firstOpenUnbeatenIndex > -1)
                {
                    if (firstOpenUnbeatenIndex <= guardianIndex)
                    {
                        // An open unbeaten battle at or before the guardian is chosen only when
                        // the guardian is not icon 0. Otherwise the last checkpoint is chosen.
                        if (guardianIndex > 0)
                        {
                            selectedIndex = firstOpenUnbeatenIndex;
                        }
                        else
                        {
                            selectedIndex = lastCheckpointIndex;
                        }
                    }
                }
                else if (barrierCheckpointIndex > -1 && barrierCheckpointIndex < lastCheckpointIndex)
                {
                    selectedIndex = barrierCheckpointIndex;
                }
                else if (barrierCheckpointIndex < guardianIndex - 1 && barrierCheckpointIndex > -1 && firstRelicNotTakenIndex >= guardianIndex - 1)
                {
                    selectedIndex = barrierCheckpointIndex;
                }
                else
                {
                    selectedIndex = lastCheckpointIndex;
                }
            }
            else
            {
                selectedIndex = lastCheckpointIndex;
            }

            // Any branch that found nothing falls back to the first icon.
            if (selectedIndex < 0)
            {
                selectedIndex = 0;
            }

            RouteSelectionManager.BlockFirstTownSoGuardianIsHit = false;
            // On the single-player route, when no relic and no unbeaten land battle lies before
            // the guardian (and the guardian is not icon 0), the guardian is opened and overrides
            // the earlier choice.
            if (firstRelicNotTakenIndex == -1 || firstRelicNotTakenIndex >= guardianIndex)
            {
                if (firstUnbeatenLandBattleIndex == -1 || firstUnbeatenLandBattleIndex >= guardianIndex)
                {
                    if (RouteSelectionManager.currentlyselectedRoute == Route.SinglePlayerGame)
                    {
                        if (guardianIndex > 0)
                        {
                            icons[guardianIndex].SetGuardianAsOpen();
                            selectedIndex = guardianIndex;
                        }
                    }
                }
            }

            icons[selectedIndex].Selected = true;
            WaveWrapManager.SetWave(WaveIndex);
            // The stored town index is only ever raised here, never lowered.
            if (RouteSelectionManager.GetIndexForTown() < selectedIndex)
            {
                RouteSelectionManager.SetIndexForTown(selectedIndex);
            }

            // Set only for a selection other than icon 0. It is left untouched, not cleared, when
            // icon 0 is chosen.
            if (selectedIndex != 0)
            {
                RouteSelectionManager.SkipThisIconFromSpawning = true;
            }

            RouteSelectionManager.CurrentWave = WaveIndex;
        }

        private bool IsPreviousIconUnlocked(int TownIndex, int Wave, Player player)
        {
            bool result = false;
            if (TownIndex == 0)
            {
                if (Wave == 0)
                {
                    result = true;
                }
                else if (player.trophy_andworldprogress.trophiesandprogress_FullWave[Wave - 1].relicstatuses[player.trophy_andworldprogress.trophiesandprogress_FullWave[Wave - 1].relicstatuses.Length - 1].Thisrelicstatus == RELICSTATUS.HELDBYPLAYER)
                {
                    result = true;
                }
            }
            else if (player.trophy_andworldprogress.trophiesandprogress_FullWave[Wave].relicstatuses[TownIndex - 1].Thisrelicstatus == RELICSTATUS.HELDBYPLAYER)
            {
                result = true;
            }

            return result;
        }

        public void CancelAllSelections()
        {
            for (int i = 0; i < icons.Length; i++)
            {
                icons[i].Selected = false;
            }
        }

        /// <summary>
        /// Returns true if a tap on some icon was accepted this frame. Each accepted tap deselects
        /// all the other icons and rewrites the route state for the tapped icon.
        /// </summary>
        public bool UpdateIconLayoutManager(float DeltaTime, Player player, Vector2 Offset, ref HSData hsdata)
        {
            bool result = false;
            for (int i = 0; i < icons.Length; i++)
            {
                // Read before UpdateIcon, which may change it, so that a rejected tap can be
                // undone below.
                bool selected = icons[i].Selected;
                bool tapped = icons[i].UpdateIcon(DeltaTime, player, Offset);
                // This is true while returning from a raid (either state), while the icon pop-up
                // is active, or while the revised summary is active. A tap in that case is
                // dropped, and an icon that was not selected before it is deselected again.
                if (!(menuStateManager.menustate != MenuState.ReturnFromRaid && menuStateManager.menustate != MenuState.ReturnFromRaidSetUp && !MapViewManager.iconpopupmamanger.IconPopUpIsActive) || SummaryScreenManager.RevisedSummaryIsActive)
                {
                    if (tapped)
                    {
                        if (!selected)
                        {
                            icons[i].Selected = false;
                        }

                        tapped = false;
                    }
                }

                if (tapped)
                {
                    for (int j = 0; j < icons.Length; j++)
                    {
                        if (i != j)
                        {
                            icons[j].Selected = false;
                        }
                    }

                    result = true;
                    RouteSelectionManager.SelectedIconIsGuardian = icons[i].IsGuardian;
                    RouteSelectionManager.SetIndexForTown(i);
                    WaveWrapManager.SetWave(WaveIndex);
                    RouteSelectionManager.CurrentWave = WaveIndex;
                    // For any icon other than the first, a sea battle is allowed only from a held
                    // checkpoint whose chain is unbroken. The first icon never blocks a sea
                    // battle.
                    if (i != 0)
                    {
                        RouteSelectionManager.SkipThisIconFromSpawning = true;
                        if (icons[i].reicstatus == RELICSTATUS.HELDBYPLAYER && CheckPoints.IsThisAcheckPoint(i, WaveIndex) && !icons[i].ChainIsBroken)
                        {
                            RouteSelectionManager.BlockStartingSeaBattle = false;
                        }
                        else
                        {
                            RouteSelectionManager.BlockStartingSeaBattle = true;
                        }
                    }
                    else
                    {
                        RouteSelectionManager.SkipThisIconFromSpawning = false;
                        RouteSelectionManager.BlockStartingSeaBattle = false;
                    }

                    // A land battle is blocked unless this icon's relic is held by the player.
                    if (icons[i].reicstatus == RELICSTATUS.HELDBYPLAYER)
                    {
                        RouteSelectionManager.BlockStartingLandBattle = false;
                    }
                    else
                    {
                        RouteSelectionManager.BlockStartingLandBattle = true;
                    }

                    RouteSelectionManager.SelectedWaveFromMapScreen = WaveIndex;
                    if (FlagSettings.UseNewMapScreenOverlaySummary)
                    {
                        SummaryScreenManager.ActivateSummary(player, ref hsdata);
                    }
                    else
                    {
                        // The older pop-up opens only for a relic that is not held or whose chain
                        // is broken. Tapping a fully held icon opens nothing on this path.
                        if (player.trophy_andworldprogress.trophiesandprogress_FullWave[WaveIndex].relicstatuses[i].Thisrelicstatus != RELICSTATUS.HELDBYPLAYER || icons[i].ChainIsBroken)
                        {
                            MapViewManager.iconpopupmamanger.ActivateIconPopUpManager(i, player.trophy_andworldprogress.trophiesandprogress_FullWave[WaveIndex].relicstatuses[i], WaveIndex);
                        }
                    }
                }
            }

            return result;
        }

        public void DrawIconLayoutManager(SpriteBatch pointspritebatch, Vector2 Offset, MapViewMode mapviewmode)
        {
            for (int i = 0; i < icons.Length; i++)
            {
                icons[i].DrawIcon(pointspritebatch, Offset);
            }

            // The second pass runs only in the returning-from-raid view, after every icon's main
            // draw.
            if (mapviewmode == MapViewMode.ReturningFromRaidView)
            {
                for (int j = 0; j < icons.Length; j++)
                {
                    icons[j].PostDrawIcon(pointspritebatch, Offset);
                }
            }
        }

        /// <summary>
        /// Created once in the constructor. Its length is the iconCount from GetIconCount and does
        /// not change afterwards.
        /// </summary>
        private Icon[] icons;

        /// <summary>
        /// The wave this layout shows. It is copied into the route and wave state whenever an icon
        /// is selected.
        /// </summary>
        private int WaveIndex;
    }
}
