/*
 * Keeps one-shot latches for analytics, so each first-time-user funnel step and each per-wave,
 * per-town battle win is reported once per save. Event methods check a slot in FTUEFlags, set it,
 * then report the funnel step for Ref_Parent. A few of them, such as TappedRaid,
 * StartedveryFirstRowingMission, TappedLootComplete and TappedShortCut, route into other event
 * methods depending on tutorial state, raid count, town or shortcut. Some reports, like sea and
 * land battle starts and wins and weapon assignment, are sent on every call alongside the latched
 * ones. The flag array and the wave flags are persisted through separate save and load pairs, each
 * writing a count first.
 */
using FendeMex.Annalytics.gpgs;
using SEngine;

namespace FendeMex
{
    class AnnalyticsSaveFlags
    {
        /// <summary>
        /// Indexed by slot, not by funnel number: slots 0 to 29 follow the funnel numbers in
        /// ascending order, 30 and 31 are the land battle steps, 32 is the raid target tap, and 33
        /// and 34 latch the nemesis and Facebook reports. Nothing in this class clears a set slot
        /// except loading, which replaces the whole array.
        /// </summary>
        public bool[] FTUEFlags;
        /// <summary>
        /// Per wave and per town flags, so that each sea battle and land battle win
        /// on a port is only reported to progression analytics once.
        /// </summary>
        AnalyticFlagWave[] progressflags;
        /// <summary>
        /// Player passed to every funnel report, whatever Player argument a method itself takes.
        /// </summary>
        Player Ref_Parent;
        public void TappedTitleScreen()
        {
            // Check, set, then report is the latch every funnel method uses: the first call
            // reports and every later call does nothing.
            if (FTUEFlags[0] == false)
            {
                FTUEFlags[0] = true;
                GPGS_FTUF.PerformedFirstTimeUserFunnel(FirstTimeUserFunnel._0010_TappedTitleScreen, Ref_Parent);
            }
        }
        public void SwipedToPier()
        {
            if (FTUEFlags[1] == false)
            {
                FTUEFlags[1] = true;
                GPGS_FTUF.PerformedFirstTimeUserFunnel(FirstTimeUserFunnel._0020_SwipedToPier, Ref_Parent);
            }
        }
        public void TappedRaid()
        {
            // The ghost shop tutorial step is reported from the raid tap whenever the town
            // tutorial is showing Daldania. This check comes before the raid flag and runs whether or
            // not the raid tap was reported before.
            if(FendeMex.TutorialSystem.TownMenuTutorial.TownTutorialManager.activetowntutorial ==
                FendeMex.TutorialSystem.TownMenuTutorial.ActiveTownTutorial.ShowDaldania)
            {
                StartedGhostShopTutorial();
            }

            if(FTUEFlags[2] == false)
            {
                FTUEFlags[2] = true;
                GPGS_FTUF.PerformedFirstTimeUserFunnel(FirstTimeUserFunnel._0030_TappedRaid, Ref_Parent);
            }
        }
        public void TappedRouteSelection(Player player)
        {
            if(FTUEFlags[3] == false)
            {
                FTUEFlags[3] = true;
                GPGS_FTUF.PerformedFirstTimeUserFunnel(FirstTimeUserFunnel._0035_TappedRouteSelection, Ref_Parent);
            }
        }
        public void TappedMapIcon(Player player)
        {
            if(FTUEFlags[4] == false)
            {
                FTUEFlags[4] = true;
                GPGS_FTUF.PerformedFirstTimeUserFunnel(FirstTimeUserFunnel._0040_TappedMapIcon, Ref_Parent);
            }
        }
        public void StartedveryFirstRowingMission(Player player)
        {
            // The sea battle start is reported on every call, before any branching.
            Gpgs_Battle.StartedASeaBattle(player);
            // Routes by raids attempted so far: 0 reports the first rowing mission, 1 the second
            // raid, 2 the raid after weapon equip, and 3 or more add nothing beyond the battle
            // start. For example, TotalRaidsAttempted 1 reaches StartedSecondRaid and latches slot
            // 16.
            if(player.stats.TotalRaidsAttempted == 0)
            { 
                if (FTUEFlags[5] == false)
                {
                    FTUEFlags[5] = true;
                    GPGS_FTUF.PerformedFirstTimeUserFunnel(FirstTimeUserFunnel._0050_StartedveryFirstRowingMission, Ref_Parent);
                }
            }
            else if(player.stats.TotalRaidsAttempted == 1)
            {
                StartedSecondRaid();
            }
            else if (player.stats.TotalRaidsAttempted == 2)
            {
                StartedRaidAfterWPNEquip();
            }
        }
        public void HitFirstRowZoneInTutorial()
        {
            if(FTUEFlags[6] == false)
            {
                FTUEFlags[6] = true;
                GPGS_FTUF.PerformedFirstTimeUserFunnel(FirstTimeUserFunnel._0060_HitFirstRowZoneInTutorial, Ref_Parent);
            }
        }
        public void TappedTownAttackIcon()
        {
            if(FTUEFlags[7] == false)
            {
                FTUEFlags[7] = true;
                GPGS_FTUF.PerformedFirstTimeUserFunnel(FirstTimeUserFunnel._0070_TappedTownAttackIcon, Ref_Parent);
            }
        }
        public void TappedTarget()
        {
            if(FTUEFlags[32] == false)
            {
                FTUEFlags[32] = true;
                GPGS_FTUF.PerformedFirstTimeUserFunnel(FirstTimeUserFunnel._0075_TappedTargetInRaid, Ref_Parent);
            }
        }
        public void TappedLootComplete(Player player)
        {
            // The second-raid completion checks sit in the else branch, so the call that latches
            // slot 8 never reaches them; only later calls with TotalRaidsAttempted equal to 2 do.
            if(FTUEFlags[8] == false)
            {
                FTUEFlags[8] = true;
                GPGS_FTUF.PerformedFirstTimeUserFunnel(FirstTimeUserFunnel._0080_TappedLootComplete, Ref_Parent);
            }
            else if (player.stats.TotalRaidsAttempted == 2)
            {
                // England1 as the current town counts as the first level and any other town as the
                // second, so slots 17 and 18 are latched separately.
                if (WorldLayout.EnemyProjectilesWaveData.currenttown == FendeMex.Game.World.Data.TownName.England1)
                {
                    CompletedSecondRaidOnFirstLevel();
                }
                else
                {
                    CompletedSecondRaidOnSecondLevel();

                }

            }
        }


        public void ClickedThroughResultsScreen_Relic()
        {
            if(FTUEFlags[9] == false)
            {
                FTUEFlags[9] = true;
                GPGS_FTUF.PerformedFirstTimeUserFunnel(FirstTimeUserFunnel._0090_ClickedThroughResultsScreen_Relic, Ref_Parent);
            }
        }
        public void ClickedThroughResultsScreen_Army()
        {
            if(FTUEFlags[10] == false)
            {
                FTUEFlags[10] = true;
                GPGS_FTUF.PerformedFirstTimeUserFunnel(FirstTimeUserFunnel._0092_ClickedThroughResultsScreen_Army, Ref_Parent);
            }
        }
        public void ClickedThroughResultsScreen_XP()
        {
            if(FTUEFlags[11] == false)
            {
                FTUEFlags[11] = true;
                GPGS_FTUF.PerformedFirstTimeUserFunnel(FirstTimeUserFunnel._0094_ClickedThroughResultsScreen_XP, Ref_Parent);
            }
        }
        public void SwipedToBoatShop()
        {
            if(FTUEFlags[12] == false)
            {
                FTUEFlags[12] = true;
                GPGS_FTUF.PerformedFirstTimeUserFunnel(FirstTimeUserFunnel._0100_SwipedToBoatShop, Ref_Parent);
            }
        }
        public void TappedBoatShop()
        {
            if(FTUEFlags[13] == false)
            {
                FTUEFlags[13] = true;
                GPGS_FTUF.PerformedFirstTimeUserFunnel(FirstTimeUserFunnel._0110_TappedBoatShop, Ref_Parent);
            }
        }
        public void TappedBuyBoatSeat()
        {
            if(FTUEFlags[14] == false)
            {
                FTUEFlags[14] = true; 
                GPGS_FTUF.PerformedFirstTimeUserFunnel(FirstTimeUserFunnel._0110_TappedBuyBoatSeat, Ref_Parent);
            }
        }
        public void SwippedAwayFromBoatShop()
        {
            // Reported only once the buy-seat step in slot 14 is latched; a swipe before that
            // leaves slot 15 clear, so a later swipe can still report.
            if(FTUEFlags[15] == false)
            {
                if(FTUEFlags[14] == true)
                {
                    FTUEFlags[15] = true;
                    GPGS_FTUF.PerformedFirstTimeUserFunnel(FirstTimeUserFunnel._0120_SwippedAwayFromBoatShop, Ref_Parent);
                }
            }
        }
        public void StartedSecondRaid()
        {
            if(FTUEFlags[16] == false)
            {
                FTUEFlags[16] = true;
                GPGS_FTUF.PerformedFirstTimeUserFunnel(FirstTimeUserFunnel._0130_StartedSecondRaid, Ref_Parent);
            }
        }

        public void CompletedSecondRaidOnFirstLevel()
        {
            if(FTUEFlags[17] == false)
            {
                FTUEFlags[17] = true;
                GPGS_FTUF.PerformedFirstTimeUserFunnel(FirstTimeUserFunnel._0140_CompletedSecondRaidOnFirstLevel, Ref_Parent);

            }
        }

        public void CompletedSecondRaidOnSecondLevel()
        {
            if (FTUEFlags[18] == false)
            {
                FTUEFlags[18] = true;
                GPGS_FTUF.PerformedFirstTimeUserFunnel(FirstTimeUserFunnel._0141_CompletedSecondRaidOnSecondLevel, Ref_Parent);

            }
        }

        public void TappedShortCut(Player player, TownMenu.ShortCuts.SHORTCUT shortcut)
        {
            // Only the new weapon and new hero shortcuts map to funnel steps; any other shortcut
            // value does nothing here.
            if(shortcut == TownMenu.ShortCuts.SHORTCUT.NewWeapon)
            {
                WPN_Tapweaponicon();
            }
            else if(shortcut == TownMenu.ShortCuts.SHORTCUT.NewHero)
            {
                ClickdHeroShortcut();
            }
        }

        public void WPN_Tapweaponicon()
        {
            if(FTUEFlags[19] == false)
            {
                FTUEFlags[19] = true;
                GPGS_FTUF.PerformedFirstTimeUserFunnel(FirstTimeUserFunnel._0150_WPN_Tapweaponicon, Ref_Parent);
            }
        }
        public void WPN_DragWeaponIcon()
        {
            if(FTUEFlags[20] == false)
            {
                FTUEFlags[20] = true;
                GPGS_FTUF.PerformedFirstTimeUserFunnel(FirstTimeUserFunnel._0160_WPN_DragWeaponIcon, Ref_Parent);
            }
            // Weapon assignment is reported on every drag, outside the latch, so repeated drags
            // report repeatedly.
            Gpgs_Weapons.AssignedAWeapon();
        }
        public void reachedPierAfterWeaponTutorial()
        {
            // Needs the weapon drag step in slot 20 first; until then slot 21 stays clear and the
            // call is ignored.
            if(FTUEFlags[21] == false)
            {
                if(FTUEFlags[20] == true)
                {
                    FTUEFlags[21] = true;
                    GPGS_FTUF.PerformedFirstTimeUserFunnel(FirstTimeUserFunnel._0170_WPN_reachedPierAfterWeaponTutorial, Ref_Parent);
                }
            }
        }
        public void StartedRaidAfterWPNEquip()
        {
            if(FTUEFlags[22] == false)
            {
                FTUEFlags[22] = true;
                GPGS_FTUF.PerformedFirstTimeUserFunnel(FirstTimeUserFunnel._0180_StartedRaidAfterWPNEquip, Ref_Parent);
            }
        }
        public void StartedGhostShopTutorial()
        {
            if(FTUEFlags[23] == false)
            {
                FTUEFlags[23] = true;
                GPGS_FTUF.PerformedFirstTimeUserFunnel(FirstTimeUserFunnel._0200_StartedGhostShopTutorial, Ref_Parent);
            }
        }
        public void ClickedGhostShipShortCut()
        {
            if(FTUEFlags[24] == false)
            {
                FTUEFlags[24] = true;
                GPGS_FTUF.PerformedFirstTimeUserFunnel(FirstTimeUserFunnel._0210_ClickedGhostShipShortCut, Ref_Parent);
            }
        }
        public void OpenedPremiumGacha()
        {
            if(FTUEFlags[25] == false)
            {
                FTUEFlags[25] = true;
                GPGS_FTUF.PerformedFirstTimeUserFunnel(FirstTimeUserFunnel._0220_OpenedPremiumGacha, Ref_Parent);
            }
        }
        public void ClickedBackButtonFromGachaTutorial()
        {
            if(FTUEFlags[26] == false)
            {
                FTUEFlags[26] = true;
                GPGS_FTUF.PerformedFirstTimeUserFunnel(FirstTimeUserFunnel._0230_ClickedBackFromGachaTut, Ref_Parent);
            }
        }
        public void ClickdHeroShortcut()
        {
            if(FTUEFlags[27] == false)
            {
                FTUEFlags[27] = true;
                GPGS_FTUF.PerformedFirstTimeUserFunnel(FirstTimeUserFunnel._0240_ClickdHeroShortcut, Ref_Parent);
            }
        }
        public void ClickedUseButtonOnHero()
        {
            if(FTUEFlags[28] == false)
            {
                FTUEFlags[28] = true;
                GPGS_FTUF.PerformedFirstTimeUserFunnel(FirstTimeUserFunnel._0250_ClickedUseButtonOnHero, Ref_Parent);
            }
        }
        public void ExitedHeroShopAfterUse()
        {
            if(FTUEFlags[29] == false)
            {
                FTUEFlags[29] = true;
                GPGS_FTUF.PerformedFirstTimeUserFunnel(FirstTimeUserFunnel._0260_ExitedHeroShopAfterUse, Ref_Parent);
            }
        }
        public void ClickedOnLandBattleGoToBattleSign()
        {
            if(FTUEFlags[31] == false)
            {
                FTUEFlags[31] = true;
                GPGS_FTUF.PerformedFirstTimeUserFunnel(FirstTimeUserFunnel._0310_LBTL_ClickedOnGoToBattleeSign, Ref_Parent);
            }
        }
        public void WonSeaBattle(int Wave, int TownIndex, Player localplayer)
        {
            // The win itself is reported on every call; only the per-port progression report is
            // latched.
            Gpgs_Battle.WonASeaBattle(localplayer);
            // Waves past the three wave flag sets skip progression, so Wave 3 reports only the
            // win. For Wave 1 and TownIndex 4, the first win sets
            // progressflags[1].flags[4].HasBeenSetForSeaBattle and reports with true for a sea
            // battle.
            if (Wave < progressflags.Length)
            {
                if(progressflags[Wave].flags[TownIndex].HasBeenSetForSeaBattle == false)
                {
                    progressflags[Wave].flags[TownIndex].HasBeenSetForSeaBattle = true;
                    Gpgs_Progression.PlayerFinishedBattleRaidOnPort(Wave, TownIndex, true);
                }
            }
        }
        public void WonLandBattle(int Wave, int TownIndex, Player localplayer)
        {
            Gpgs_Battle.WonALandBattle(localplayer);
            if (Wave < progressflags.Length)
            {
                // Uses its own land flag, so the same port can report once for a sea win and once
                // for a land win; false marks this as a land battle in the progression report.
                if (progressflags[Wave].flags[TownIndex].HasBeenSetForLandBattle == false)
                {
                    progressflags[Wave].flags[TownIndex].HasBeenSetForLandBattle = true;
                    Gpgs_Progression.PlayerFinishedBattleRaidOnPort(Wave, TownIndex, false);
                }
            }
        }
        public void LBTL_SelectedLandBattle(Player localplayer)
        {
            // The land battle start is reported on every selection; the funnel step only on the
            // first.
            Gpgs_Battle.StartedALandBattle(localplayer);
            if(FTUEFlags[30] == false)
            {
                FTUEFlags[30] = true;
                GPGS_FTUF.PerformedFirstTimeUserFunnel(FirstTimeUserFunnel._0300_LBTL_SelectedLandBattle, Ref_Parent);
            }
        }
        public void AssignedNemesis(Player localplayer)
        {
            // Slot 33 latches a battle analytics report instead of a funnel step, so nemesis use
            // is reported once per save.
            if(FTUEFlags[33] == false)
            {
                FTUEFlags[33] = true;
                Gpgs_Battle.HasUsedNemesisFeature(localplayer);
            }
        }
        public void SignedInToFaceBook()
        {
            // Slot 34 latches the Facebook sign-in metric in the same way.
            if(FTUEFlags[34] == false)
            {
                FTUEFlags[34] = true;
                Gpgs_GeneralMetrics.HasSignedInToFacebook();
            }
        }

        public AnnalyticsSaveFlags(Player _Ref_Parent)
        {
            Ref_Parent = _Ref_Parent;
            // The 35 slots cover indices 0 to 34 used above; the three wave flag sets bound which
            // waves WonSeaBattle and WonLandBattle report progression for.
            FTUEFlags = new bool[35];
            progressflags = new AnalyticFlagWave[3];
            for (int i = 0; i < progressflags.Length; i++)
            {
                progressflags[i] = new AnalyticFlagWave();
            }
        }
        public void SaveAnnalyticsSaveFlags(Writer writer)
        {
            // The count is written first so loading knows how many bools follow; every value
            // shares the key a.
            writer.WriteInt("a", FTUEFlags.Length);
            for (int i = 0; i < FTUEFlags.Length; i++)
            {
                writer.WriteBool("a", FTUEFlags[i]);
            }
        }
        public void LoadAnnalyticsSaveFlags(Reader reader)
        {
            // Starts from 35 clear slots and fills only as many as were saved. A save with 33
            // slots therefore loads with slots 33 and 34 false, and their steps can still be
            // reported.
            FTUEFlags = new bool[35];
            int len = 0;
            reader.ReadInt("a", ref len);
            for (int i = 0; i < len; i++)
            {
                reader.ReadBool("a", ref FTUEFlags[i]);
            }
        }
        public void SaveProgressFlags(Writer writer)
        {
            writer.WriteInt("a", progressflags.Length);
            for (int i = 0; i < progressflags.Length; i++)
            {
                progressflags[i].SaveAnalyticFlagWave(writer);
            }
        }
        public void LoadProgressFlags(Reader reader)
        {
            int len = 0;
            reader.ReadInt("a", ref len);
            // Loads into the wave objects made by the constructor rather than new ones, so waves
            // past the stored count keep what they held; the read order must match
            // SaveProgressFlags.
            for (int i = 0; i < len; i++)
            {
                progressflags[i].LoadAnalyticFlagWave(reader);
            }
        }
    }
}
