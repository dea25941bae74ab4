/*
 * Runs the row bar mini-game during a land battle wave, together with the battle-bar status icons
 * and the chain icons. The owner calls ActivateOrResumeNewRun to start a wave, then calls
 * UpdateBattleBarManager and DrawBattleBarManager each frame. Both do nothing until a run has been
 * activated and RowBarIsActive is true. On a frame where the row bar reports a zone hit, the hit
 * is recorded in the progress record, passed to the chain manager unless the tutorial flag blocks
 * chains, and then passed to the status icons. The progress record is carried from each row bar to
 * the next, so it accumulates across runs.
 */
namespace FendeMex.LandBattles.BattleBar
{
    class BattleBarManager
    {
        /// <summary>
        /// Stays null until the first activation of an incomplete wave, and
        /// SubRunComplete_DeactivateRowBar dereferences it without a check.
        /// </summary>
        private FendeMex.Game.RowBar.RowBarManager rowbarmanager;
        /// <summary>
        /// Gates both update and draw; it is false from construction until a run is activated.
        /// </summary>
        private bool RowBarIsActive;
        private FendeMex.LandBattles.BattleBar.BattleBarIcons.BattleBarIconStatusManager battlebarstatus;
        private FendeMex.LandBattles.BattleBar.ChainIcons.LanBatChainIconManager chainmanager;

        public BattleBarManager(Player player)
        {
            RowBarIsActive = false;
            battlebarstatus = new FendeMex.LandBattles.BattleBar.BattleBarIcons.BattleBarIconStatusManager(player);
            FendeMex.LandBattles.BattleBar.BattleBarIcons.CurrentBattleIconStatus.Reset();
            chainmanager = new FendeMex.LandBattles.BattleBar.ChainIcons.LanBatChainIconManager();
        }

        public void ActivateOrResumeNewRun(Player player, bool IsResume, bool ThisWaveIsComplete)
        {
            // A finished wave only switches the bar off; the existing row bar and its record are
            // kept for the next activation.
            if (ThisWaveIsComplete)
            {
                RowBarIsActive = false;
            }
            else
            {
                // The old record is captured before rowbarmanager is replaced, so the new bar
                // continues the same progress instead of starting a fresh one.
                FendeMex.Game.RowBar.Balancing.BarGameplayProgressRecord previousrecord = null;
                bool HadPreviousRecord = false;
                if (rowbarmanager != null)
                {
                    previousrecord = rowbarmanager.progressrecord;
                    HadPreviousRecord = true;
                }
                rowbarmanager = new FendeMex.Game.RowBar.RowBarManager(player, true);
                if (HadPreviousRecord)
                {
                    rowbarmanager.progressrecord = previousrecord;
                }
                battlebarstatus.DeactivateIconsForBattle(false);
                RowBarIsActive = true;
            }
        }

        public void SubRunComplete_DeactivateRowBar(Player player)
        {
            rowbarmanager.LandBattleRunComplete_LerpOff();
            battlebarstatus.DeactivateIconsForBattle(true);
        }

        public bool UpdateBattleBarManager(float DeltaTime, Player player)
        {
            bool ChainEvent = false;
            if (RowBarIsActive)
            {
                if (!FendeMex.LandBattles.LandBattleTutorials.landBattkleTutorialManager.BlockRowBarScrollingComponentFromScrollingOnToSCreen)
                {
                    // TargetZone.None means nothing was hit this frame.
                    FendeMex.Game.RowBar.Balancing.TargetZone zonehit = rowbarmanager.UpdateRowBarManager(player, DeltaTime);
                    if (zonehit != FendeMex.Game.RowBar.Balancing.TargetZone.None)
                    {
                        // The hit is recorded before the chain manager reads the record, so
                        // DoEvent sees this hit.
                        rowbarmanager.progressrecord.DoAction(zonehit, false, true);
                        if (!FendeMex.Economy.TutorialForcedItems.SpecialFlagForTutorial_LandBattle_BlockChains)
                        {
                            ChainEvent = chainmanager.DoEvent(rowbarmanager.progressrecord);
                        }
                        else
                        {
                            // With chains blocked, the last-zone field is cleared so this hit is
                            // not left in the record as the latest zone.
                            rowbarmanager.progressrecord.LastTargetZoneHit = FendeMex.Game.RowBar.Balancing.TargetZone.None;
                        }
                        battlebarstatus.TargetZoneSelected(zonehit);
                    }
                }
                // Icons and chains keep animating even while the tutorial stops the bar from
                // scrolling on.
                battlebarstatus.UpdateBattleBarIconStatusManager(DeltaTime);
                chainmanager.UpdateLanBatChainIconManager(DeltaTime);
            }
            // True only on a frame where a hit produced a chain event.
            return ChainEvent;
        }

        public void DrawBattleBarManager(Microsoft.Xna.Framework.Graphics.SpriteBatch pointspritebatch)
        {
            if (RowBarIsActive)
            {
                if (!FendeMex.LandBattles.LandBattleTutorials.landBattkleTutorialManager.BlockRowBarScrollingComponentFromScrollingOnToSCreen)
                {
                    rowbarmanager.DrawRowBarManager(pointspritebatch, null);
                }
                battlebarstatus.DrawBattleBarIconStatusManager(pointspritebatch);
                // The double negation gives a rightward offset: a lerper value of 0 gives x 0, and
                // a value of 1 gives x +300.
                chainmanager.DrawLanBatChainIconManager(pointspritebatch, new Microsoft.Xna.Framework.Vector2(-FendeMex.LandBattles.SpecialAttack.SpecialAttackManager.SpecialAttackLerperForAllUI * -300f, 0f));
            }
        }
    }
}
