/*
 * Builds the enemy line-up for one land-battle stage. A single static method takes a town and a
 * Level and returns a LandBattleUnitWave filled with LandBattleEnemySquadSet objects, and each
 * squad is filled with unit pairs through AddUnitPair. The choice runs through a switch on the
 * town, then, for some towns, a test of the shared static WaveWrapManager.CurrentWave, then a
 * three-way split on Level: 0, 1, or anything else. Before any branching, every call also writes
 * the shared static LandBattleLocationManager.TotalSubLevelsInThisStage. Nothing is cached, so
 * each call builds new wave and squad objects.
 */
using FendeMex.Game.World.Data;
using FendeMex.LandBattles.landBattleEnemyData.UnitTypes;
using FendeMex.TownMenu.World;

namespace FendeMex.LandBattles.landBattleEnemyData.LandBattlrWaves {
    /// <summary>
    /// Has no fields; its one member is the static GetWave, so the class works as a lookup table
    /// written in code. Every unit count, heading and flag below is a literal inside the branch for
    /// one town and Level, so changing an encounter means editing the calls in that branch.
    /// </summary>
    class LandBattleWaveData {
        ////////////////////////////////////////////////////////////////////////////////////
        //First Land
        ////////////////////////////////////////////////////////////////////////////////////
        internal static LandBattleUnitWave GetWave (TownName town, int Level, int WaveOfTwentyFive) {
            // Created before the switch so that every path returns a non-null wave, including the
            // default case. Squads in the Level 1 and last-level branches are appended to this
            // object. Most Level 0 branches assign another new wave before adding squads, which
            // leaves the result the same.
            LandBattleUnitWave Wave = new LandBattleUnitWave ();
            // Written on every call before the switch, so the stored value is 3 even for a town
            // that reaches the default case. Every town case below offers exactly three Level
            // outcomes (0, 1 and everything else), which equals this number. If a fourth Level
            // branch is ever added to a town, this number and that branch count no longer agree.
            LandBattleEnvironmentData.LandBattleLocationManager.TotalSubLevelsInThisStage = 3;
            // One local is reused for every squad in a branch. Each squad begins with a fresh new
            // LandBattleEnemySquadSet, and assigning a new object to this local does not alter the
            // object already passed to AddSquad. All of a squad's pairs must therefore be added
            // before the next new, or they land in the following squad instead.
            LandBattleEnemySquadSet SquadSet;
            // The town picks the case. Inside a case, the CurrentWave test, where there is one,
            // runs before the Level test. England5, 6, 9, 10, 13, 14, 15, 16, 18, 20, 22, 23, 24
            // and 25 never read CurrentWave, so for those towns only Level decides the result.
            switch (town) {
            // England1 keeps two full sets of three Levels. CurrentWave 0 gets villager-only
            // squads until the last level. Every other CurrentWave value gets the set below, which
            // adds TreeMonster squads from Level 0 onward.
            case TownName.England1:
                // The test is exact equality with 0, so a CurrentWave of -1 takes the else branch
                // just as 1 or 7 does.
                if (WaveWrapManager.CurrentWave == 0) {
                    // Level 0 at CurrentWave 0 builds a single squad holding one
                    // SimpleTownVillagers pair whose two numbers are 2 and 3. Most pairs in this
                    // method repeat the same number twice. What a differing pair produces is
                    // decided inside AddUnitPair.
                    if (Level == 0) {
                        Wave = new LandBattleUnitWave ();
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.TOWNVILLIAGERS);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.SimpleTownVillagers, 2, 3, false);
                        Wave.AddSquad (SquadSet);
                    } else if (Level == 1) {
                        // Level 1 builds two squads under the same TOWNVILLIAGERS heading. The
                        // first pair is 3 and 5 and the second is 4 and 5, so the squads share the
                        // second number but not the first.
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.TOWNVILLIAGERS);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.SimpleTownVillagers, 3, 5, false);
                        Wave.AddSquad (SquadSet);

                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.TOWNVILLIAGERS);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.SimpleTownVillagers, 4, 5, false);
                        Wave.AddSquad (SquadSet);
                    } else {
                        // This is the last-level set for CurrentWave 0 and the first place the
                        // fourth argument is true. The flag goes on FirstTownVillageBoss, which is
                        // added after a TreeMonster in the same squad. Across this method, true
                        // appears only inside the else branches for Level, and never more than
                        // once in one call.
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.TREEMONSTER);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.TreeMonster, 1, 1, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.FirstTownVillageBoss, 1, 1, true);
                        Wave.AddSquad (SquadSet);
                    }
                } else {
                    // This heavier set is used for any CurrentWave other than 0. Level 0 here
                    // already adds a TREEMONSTER squad whose TreeMonster pair is 3 and 3, while
                    // the CurrentWave 0 set adds no TreeMonster below its last level.
                    if (Level == 0) {
                        Wave = new LandBattleUnitWave ();
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.TOWNVILLIAGERS);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.SimpleTownVillagers, 2, 2, false);
                        Wave.AddSquad (SquadSet);

                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.TREEMONSTER);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.TreeMonster, 3, 3, false);
                        Wave.AddSquad (SquadSet);
                    } else if (Level == 1) {
                        // Level 1 at a later wave builds two squads: a villager pair of 8 and 8,
                        // then a TreeMonster pair of 3 and 3. At CurrentWave 0 the same Level had
                        // only villager squads, with pairs of 3 and 5 and of 4 and 5.
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.TOWNVILLIAGERS);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.SimpleTownVillagers, 8, 8, false);
                        Wave.AddSquad (SquadSet);

                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.TREEMONSTER);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.TreeMonster, 3, 3, false);
                        Wave.AddSquad (SquadSet);
                    } else {
                        // The later-wave last level builds a villager squad with a pair of 10 and
                        // 10. It then builds a TREEMONSTER squad with a TreeMonster pair of 4 and
                        // 4, followed by the same true-flagged FirstTownVillageBoss used at
                        // CurrentWave 0. Both sets of this town end on the same flagged unit type.
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.TOWNVILLIAGERS);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.SimpleTownVillagers, 10, 10, false);
                        Wave.AddSquad (SquadSet);

                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.TREEMONSTER);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.TreeMonster, 4, 4, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.FirstTownVillageBoss, 1, 1, true);
                        Wave.AddSquad (SquadSet);
                    }
                }
                // C# does not let a non-empty case run on into the next label, so each town case
                // ends with break. A new town case needs its own break or other jump.
                break;
            // England2 repeats the England1 layout, with CurrentWave 0 against every other value
            // and each side split by Level. Its squads use ForestDwellers under TRIBALDWELLERS1
            // headings, and SecondTownForestBoss is the flagged unit.
            case TownName.England2:
                if (WaveWrapManager.CurrentWave == 0) {
                    if (Level == 0) {
                        Wave = new LandBattleUnitWave ();
                        // Level 0 at CurrentWave 0 builds two single-pair squads: ForestDwellers
                        // with 1 and 1, then a TREEMONSTER squad with TreeMonster at 2 and 2.
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.TRIBALDWELLERS1);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.ForestDwellers, 1, 1, false);
                        Wave.AddSquad (SquadSet);

                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.TREEMONSTER);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.TreeMonster, 2, 2, false);
                        Wave.AddSquad (SquadSet);
                    } else if (Level == 1) {
                        // Both Level 1 squads share the TRIBALDWELLERS1 heading and hold only
                        // ForestDwellers. The second squad differs only in its pair, 2 and 3
                        // instead of 2 and 2.
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.TRIBALDWELLERS1);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.ForestDwellers, 2, 2, false);
                        Wave.AddSquad (SquadSet);

                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.TRIBALDWELLERS1);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.ForestDwellers, 2, 3, false);
                        Wave.AddSquad (SquadSet);
                    } else {
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.TRIBALDWELLERS1);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.ForestDwellers, 5, 5, false);
                        Wave.AddSquad (SquadSet);

                        // The boss squad takes its own heading, TRIBALDWELLERS1BOSS, although its
                        // first pair is a TreeMonster. The heading passed to the constructor is
                        // chosen separately from the units added, as many squads in this method
                        // show.
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.TRIBALDWELLERS1BOSS);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.TreeMonster, 1, 1, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.SecondTownForestBoss, 1, 1, true);
                        Wave.AddSquad (SquadSet);
                    }
                } else {
                    if (Level == 0) {
                        Wave = new LandBattleUnitWave ();
                        // The later-wave Level 0 opens with a ForestDwellers pair of 7 and 7. At
                        // CurrentWave 0 the same Level started with 1 and 1.
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.TRIBALDWELLERS1);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.ForestDwellers, 7, 7, false);
                        Wave.AddSquad (SquadSet);

                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.TRIBALDWELLERS1);
                        // One squad can hold pairs of different unit types. Here one TreeMonster
                        // and then 4 ForestDwellers go into a single TRIBALDWELLERS1 squad, added
                        // in the order written.
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.TreeMonster, 1, 1, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.ForestDwellers, 4, 4, false);
                        Wave.AddSquad (SquadSet);
                    } else if (Level == 1) {
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.TRIBALDWELLERS1);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.ForestDwellers, 9, 9, false);
                        Wave.AddSquad (SquadSet);

                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.TRIBALDWELLERS1);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.TreeMonster, 1, 1, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.ForestDwellers, 8, 8, false);
                        Wave.AddSquad (SquadSet);
                    } else {
                        // The later-wave last level builds a plain TREEMONSTER squad first, then
                        // the boss squad with 4 TreeMonster and the flagged SecondTownForestBoss.
                        // The TreeMonster pairs of this Level add up to 2 + 4 = 6 on both numbers.
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.TREEMONSTER);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.TreeMonster, 2, 2, false);
                        Wave.AddSquad (SquadSet);

                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.TRIBALDWELLERS1BOSS);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.TreeMonster, 4, 4, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.SecondTownForestBoss, 1, 1, true);
                        Wave.AddSquad (SquadSet);
                    }
                }
                break;
            // England3 again splits on CurrentWave 0. Its squads mix MadBull, WheatTreeMonster and
            // SimpleTownVillagers, and each of its last levels flags CowWhisperer in a squad with
            // a COWWHISPERER heading.
            case TownName.England3:
                if (WaveWrapManager.CurrentWave == 0) {
                    if (Level == 0) {
                        Wave = new LandBattleUnitWave ();
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.TOWNVILLIAGERS);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.SimpleTownVillagers, 2, 2, false);
                        Wave.AddSquad (SquadSet);

                        // This second Level 0 squad has a TOWNVILLIAGERS heading but starts with a
                        // MadBull pair. The matching squad in the later-wave set uses a MADBULL
                        // heading instead, so the heading is not derived from the units inside.
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.TOWNVILLIAGERS);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.MadBull, 1, 1, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.SimpleTownVillagers, 3, 3, false);
                        Wave.AddSquad (SquadSet);
                    } else if (Level == 1) {
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.TOWNVILLIAGERS);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.SimpleTownVillagers, 3, 3, false);
                        Wave.AddSquad (SquadSet);

                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.TOWNVILLIAGERS);
                        // This squad holds three pairs, each 1 and 1: WheatTreeMonster, MadBull
                        // and SimpleTownVillagers, in that order.
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.WheatTreeMonster, 1, 1, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.MadBull, 1, 1, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.SimpleTownVillagers, 1, 1, false);
                        Wave.AddSquad (SquadSet);
                    } else {
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.TOWNVILLIAGERS);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.MadBull, 1, 1, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.SimpleTownVillagers, 2, 2, false);
                        Wave.AddSquad (SquadSet);

                        // At CurrentWave 0, 2 MadBull stand beside the flagged CowWhisperer. The
                        // later-wave set raises that MadBull pair to 6 and 6 and keeps the same
                        // flagged unit.
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.COWWHISPERER);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.MadBull, 2, 2, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.CowWhisperer, 1, 1, true);
                        Wave.AddSquad (SquadSet);
                    }
                } else {
                    if (Level == 0) {
                        Wave = new LandBattleUnitWave ();
                        // The later-wave Level 0 starts with a villager pair of 5 and 5, against 2
                        // and 2 in the CurrentWave 0 set. The MADBULL squad that follows holds 4
                        // MadBull and 3 villagers.
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.TOWNVILLIAGERS);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.SimpleTownVillagers, 5, 5, false);
                        Wave.AddSquad (SquadSet);

                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.MADBULL);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.MadBull, 4, 4, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.SimpleTownVillagers, 3, 3, false);
                        Wave.AddSquad (SquadSet);
                    } else if (Level == 1) {
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.TOWNVILLIAGERS);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.SimpleTownVillagers, 9, 9, false);
                        Wave.AddSquad (SquadSet);

                        // Level 1 at a later wave keeps the three-pair squad shape of the
                        // CurrentWave 0 set. The numbers rise from 1, 1, 1 to 1, 3, 4 for
                        // WheatTreeMonster, MadBull and SimpleTownVillagers.
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.TOWNVILLIAGERS);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.WheatTreeMonster, 1, 1, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.MadBull, 3, 3, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.SimpleTownVillagers, 4, 4, false);
                        Wave.AddSquad (SquadSet);
                    } else {
                        // Here WheatTreeMonster opens a last-level squad, with 3 and 3, alongside
                        // 4 villagers. At CurrentWave 0 the last level has no WheatTreeMonster at
                        // all.
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.TOWNVILLIAGERS);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.WheatTreeMonster, 3, 3, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.SimpleTownVillagers, 4, 4, false);
                        Wave.AddSquad (SquadSet);

                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.COWWHISPERER);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.MadBull, 6, 6, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.CowWhisperer, 1, 1, true);
                        Wave.AddSquad (SquadSet);
                    }
                }
                break;
            // England4 splits on CurrentWave 0. It uses SimpleTownVillagers3 instead of
            // SimpleTownVillagers, adds BasicTrojanHorse from Level 1 onward, and flags Odysseus
            // at the last level under an ODYSSEUS heading.
            case TownName.England4:
                if (WaveWrapManager.CurrentWave == 0) {
                    if (Level == 0) {
                        Wave = new LandBattleUnitWave ();
                        // Both Level 0 squads at CurrentWave 0 pair one MadBull with villagers, 1
                        // in the first squad and 2 in the second. The headings differ, MADBULL and
                        // then TOWNVILLIAGERS, even though the unit types are the same.
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.MADBULL);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.MadBull, 1, 1, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.SimpleTownVillagers3, 1, 1, false);
                        Wave.AddSquad (SquadSet);

                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.TOWNVILLIAGERS);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.MadBull, 1, 1, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.SimpleTownVillagers3, 2, 2, false);
                        Wave.AddSquad (SquadSet);
                    } else if (Level == 1) {
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.TOWNVILLIAGERS);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.SimpleTownVillagers3, 2, 2, false);
                        Wave.AddSquad (SquadSet);

                        // BasicTrojanHorse first appears for this town at Level 1. It is added as
                        // a single 1 and 1 pair ahead of 2 villagers in a squad that keeps the
                        // TOWNVILLIAGERS heading.
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.TOWNVILLIAGERS);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.BasicTrojanHorse, 1, 1, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.SimpleTownVillagers3, 2, 2, false);
                        Wave.AddSquad (SquadSet);
                    } else {
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.TOWNVILLIAGERS);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.SimpleTownVillagers3, 3, 3, false);
                        Wave.AddSquad (SquadSet);

                        // The boss squad at CurrentWave 0 holds 2 BasicTrojanHorse followed by the
                        // flagged Odysseus. The later-wave set changes the horse pair to 3 and 4.
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.ODYSSEUS);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.BasicTrojanHorse, 2, 2, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.Odysseus, 1, 1, true);
                        Wave.AddSquad (SquadSet);
                    }
                } else {
                    if (Level == 0) {
                        Wave = new LandBattleUnitWave ();
                        // The later-wave Level 0 drops the TOWNVILLIAGERS heading. Both of its
                        // squads use MADBULL, the second holding only MadBull with 4 and 4.
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.MADBULL);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.MadBull, 3, 3, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.SimpleTownVillagers3, 2, 2, false);
                        Wave.AddSquad (SquadSet);

                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.MADBULL);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.MadBull, 4, 4, false);
                        Wave.AddSquad (SquadSet);
                    } else if (Level == 1) {
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.TOWNVILLIAGERS);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.SimpleTownVillagers3, 5, 5, false);
                        Wave.AddSquad (SquadSet);

                        // The later-wave Level 1 puts 3 BasicTrojanHorse and 1 villager under a
                        // TROJANHORSE heading. The CurrentWave 0 set never uses that heading.
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.TROJANHORSE);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.BasicTrojanHorse, 3, 3, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.SimpleTownVillagers3, 1, 1, false);
                        Wave.AddSquad (SquadSet);
                    } else {
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.TOWNVILLIAGERS);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.SimpleTownVillagers3, 6, 6, false);
                        Wave.AddSquad (SquadSet);

                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.ODYSSEUS);
                        // This horse pair is 3 and 4, one of the few pairs whose numbers differ.
                        // Odysseus stays 1 and 1 and flagged true, matching the CurrentWave 0 set.
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.BasicTrojanHorse, 3, 4, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.Odysseus, 1, 1, true);
                        Wave.AddSquad (SquadSet);
                    }
                }
                break;
            // England5 ignores CurrentWave, so only Level decides its wave. Its last level flags
            // RedSiegeTowerCommander beside one GiantRedCastleSiegeTower.
            case TownName.England5:
                if (Level == 0) {
                    Wave = new LandBattleUnitWave ();
                    // Level 0 builds two villager-only squads with the same heading, with pairs of
                    // 4 and 4 and of 5 and 5.
                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.TOWNVILLIAGERS);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.SimpleTownVillagers, 4, 4, false);
                    Wave.AddSquad (SquadSet);

                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.TOWNVILLIAGERS);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.SimpleTownVillagers, 5, 5, false);
                    Wave.AddSquad (SquadSet);
                } else if (Level == 1) {
                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.TOWNVILLIAGERS);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.SimpleTownVillagers, 3, 3, false);
                    Wave.AddSquad (SquadSet);

                    // From Level 1, a REDCASTLEKNIGHTS squad holds one each of BasicCanon,
                    // SimpleTownVillagers and RedCastleKnights, added in that order.
                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.REDCASTLEKNIGHTS);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.BasicCanon, 1, 1, false);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.SimpleTownVillagers, 1, 1, false);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.RedCastleKnights, 1, 1, false);
                    Wave.AddSquad (SquadSet);
                } else {
                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.REDCASTLEKNIGHTS);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.BasicCanon, 1, 1, false);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.RedCastleKnights, 1, 1, false);
                    Wave.AddSquad (SquadSet);

                    // The second last-level squad has its own REDSIEGETOWERCOMMANDER heading, and
                    // only its second pair is flagged. The first squad at this Level drops the
                    // villagers that Level 1 had.
                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.REDSIEGETOWERCOMMANDER);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.GiantRedCastleSiegeTower, 1, 1, false);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.RedSiegeTowerCommander, 1, 1, true);
                    Wave.AddSquad (SquadSet);
                }
                break;
            // England6 ignores CurrentWave. It mixes ValkyrieTribe with TreeMonster and ends with
            // StoneMonster and the flagged ValkyrieLeader.
            case TownName.England6:
                if (Level == 0) {
                    Wave = new LandBattleUnitWave ();
                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.VALKYRIETRIBE);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.ValkyrieTribe, 2, 2, false);
                    Wave.AddSquad (SquadSet);

                    // The TREEMONSTER heading covers a squad that also holds 1 ValkyrieTribe after
                    // 2 TreeMonster. The heading names only one of the two unit types in the
                    // squad.
                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.TREEMONSTER);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.TreeMonster, 2, 2, false);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.ValkyrieTribe, 1, 1, false);
                    Wave.AddSquad (SquadSet);
                } else if (Level == 1) {
                    // Level 1 raises the first ValkyrieTribe pair from 2 to 5. The second squad
                    // takes the VALKYRIETRIBE heading, although it starts with one TreeMonster.
                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.VALKYRIETRIBE);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.ValkyrieTribe, 5, 5, false);
                    Wave.AddSquad (SquadSet);

                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.VALKYRIETRIBE);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.TreeMonster, 1, 1, false);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.ValkyrieTribe, 2, 2, false);
                    Wave.AddSquad (SquadSet);
                } else {
                    // At the last level, ValkyrieTribe appears only as the flagged ValkyrieLeader.
                    // The rest is 2 TreeMonster in one squad and 1 StoneMonster in the boss squad.
                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.TREEMONSTER);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.TreeMonster, 2, 2, false);
                    Wave.AddSquad (SquadSet);

                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.VALKYRIETRIBELEADER);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.StoneMonster, 1, 1, false);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.ValkyrieLeader, 1, 1, true);
                    Wave.AddSquad (SquadSet);
                }

                break;
            // England7 is the only town that compares CurrentWave with 4, so wave 0, like any
            // value other than 4, gets the armoured-bull and horse set in the else branch. At wave
            // 4 every Level adds three squads instead of the two used elsewhere in this town.
            case TownName.England7:
                if (WaveWrapManager.CurrentWave == 4) {
                    if (Level == 0) {
                        Wave = new LandBattleUnitWave ();
                        // In every Level 0 and Level 1 squad at wave 4, the PoopMonkeys number is
                        // one less than the FlamingMonkeys number: 2 and 1, 3 and 2, 4 and 3 here,
                        // then 5 and 4, 6 and 5, 7 and 6 at Level 1.
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.FLAMINGMONKEYS);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.FlamingMonkeys, 2, 2, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.PoopMonkeys, 1, 1, false);
                        Wave.AddSquad (SquadSet);

                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.FLAMINGMONKEYS);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.FlamingMonkeys, 3, 3, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.PoopMonkeys, 2, 2, false);
                        Wave.AddSquad (SquadSet);

                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.FLAMINGMONKEYS);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.FlamingMonkeys, 4, 4, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.PoopMonkeys, 3, 3, false);
                        Wave.AddSquad (SquadSet);
                    } else if (Level == 1) {
                        Wave = new LandBattleUnitWave ();
                        // Level 1 continues the count upward from Level 0. Its first squad starts
                        // at 5 FlamingMonkeys, one more than the 4 that closed Level 0.
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.FLAMINGMONKEYS);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.FlamingMonkeys, 5, 5, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.PoopMonkeys, 4, 4, false);
                        Wave.AddSquad (SquadSet);

                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.FLAMINGMONKEYS);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.FlamingMonkeys, 6, 6, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.PoopMonkeys, 5, 5, false);
                        Wave.AddSquad (SquadSet);

                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.FLAMINGMONKEYS);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.FlamingMonkeys, 7, 7, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.PoopMonkeys, 6, 6, false);
                        Wave.AddSquad (SquadSet);
                    } else {
                        Wave = new LandBattleUnitWave ();
                        // The last level at wave 4 breaks the one-less pattern. It puts
                        // FireTrojanHorse first in each of the first two squads (1, then 2) and
                        // pairs the monkeys as 8 with 3 and then 9 with 5.
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.FLAMINGMONKEYS);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.FireTrojanHorse, 1, 1, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.FlamingMonkeys, 8, 8, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.PoopMonkeys, 3, 3, false);
                        Wave.AddSquad (SquadSet);

                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.FLAMINGMONKEYS);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.FireTrojanHorse, 2, 2, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.FlamingMonkeys, 9, 9, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.PoopMonkeys, 5, 5, false);
                        Wave.AddSquad (SquadSet);

                        // The third squad holds only the flagged PlantationOwner, under its own
                        // PLANTATIONOWNER heading, so the boss stands in a squad of one pair.
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.PLANTATIONOWNER);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.PlantationOwner, 1, 1, true);
                        Wave.AddSquad (SquadSet);
                    }
                } else {
                    // This set is used for any CurrentWave other than 4. It uses MadBullWithArmor
                    // and SimpleTownVillagers2, and from Level 0 it adds a TROJANHORSE squad
                    // holding a single BasicTrojanHorse.
                    if (Level == 0) {
                        Wave = new LandBattleUnitWave ();
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.TOWNVILLIAGERS);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.MadBullWithArmor, 1, 1, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.SimpleTownVillagers2, 2, 2, false);
                        Wave.AddSquad (SquadSet);

                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.TROJANHORSE);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.BasicTrojanHorse, 1, 1, false);
                        Wave.AddSquad (SquadSet);
                    } else if (Level == 1) {
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.TOWNVILLIAGERS);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.SimpleTownVillagers2, 4, 4, false);
                        Wave.AddSquad (SquadSet);

                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.TOWNVILLIAGERS);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.MadBullWithArmor, 1, 1, false);
                        // The villager pair in this second Level 1 squad is 2 and 3, while the
                        // first squad's pair repeats 4.
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.SimpleTownVillagers2, 2, 3, false);
                        Wave.AddSquad (SquadSet);
                    } else {
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.TOWNVILLIAGERS);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.BasicTrojanHorse, 1, 1, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.SimpleTownVillagers2, 4, 4, false);
                        Wave.AddSquad (SquadSet);

                        // The flagged unit is CaptainToad, standing beside one FireTrojanHorse
                        // under a CAPTAINTOAD heading. FireTrojanHorse therefore appears in both
                        // halves of this town, at different Levels.
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.CAPTAINTOAD);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.FireTrojanHorse, 1, 1, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.CaptainToad, 1, 1, true);
                        Wave.AddSquad (SquadSet);
                    }
                }
                break;
            // England8 splits on CurrentWave 0. At wave 0 it uses DesertImp and AngryDesertImp
            // with Ben as the flagged unit. Every other wave uses DesertDwellers and
            // DesertCastleGuards with HorusWithHorses flagged.
            case TownName.England8:
                if (WaveWrapManager.CurrentWave == 0) {
                    if (Level == 0) {
                        Wave = new LandBattleUnitWave ();
                        // A SandWorm pair of 1 and 1 gets its own SANDWORM squad at Level 0 in
                        // both halves of this town, while 3 of the town's own foot units fill the
                        // first squad.
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.DESERTIMP);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.DesertImp, 3, 3, false);
                        Wave.AddSquad (SquadSet);

                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.SANDWORM);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.SandWorm, 1, 1, false);
                        Wave.AddSquad (SquadSet);
                    } else if (Level == 1) {
                        // At CurrentWave 0, Level 1 builds two squads of two pairs each, every
                        // pair 1 and 1. AngryDesertImp appears in both squads.
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.SANDWORM);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.SandWorm, 1, 1, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.AngryDesertImp, 1, 1, false);
                        Wave.AddSquad (SquadSet);

                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.ANGRYDESERTIMP);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.DesertImp, 1, 1, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.AngryDesertImp, 1, 1, false);
                        Wave.AddSquad (SquadSet);
                    } else {
                        // The last level at CurrentWave 0 holds 5 AngryDesertImp and then 3 more
                        // with the flagged Ben, so 8 AngryDesertImp across the two squads.
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.ANGRYDESERTIMP);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.AngryDesertImp, 5, 5, false);
                        Wave.AddSquad (SquadSet);

                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.BEN);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.AngryDesertImp, 3, 3, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.Ben, 1, 1, true);
                        Wave.AddSquad (SquadSet);
                    }
                } else {
                    if (Level == 0) {
                        Wave = new LandBattleUnitWave ();
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.DESERTDWELLERS);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.DesertDwellers, 3, 3, false);
                        Wave.AddSquad (SquadSet);

                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.SANDWORM);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.SandWorm, 1, 1, false);
                        Wave.AddSquad (SquadSet);
                    } else if (Level == 1) {
                        // The later-wave Level 1 mirrors the wave 0 shape. The second squad takes
                        // an EGYPTIANSOLDIERS heading while holding DesertDwellers and
                        // DesertCastleGuards.
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.SANDWORM);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.SandWorm, 1, 1, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.DesertCastleGuards, 1, 1, false);
                        Wave.AddSquad (SquadSet);

                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.EGYPTIANSOLDIERS);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.DesertDwellers, 1, 1, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.DesertCastleGuards, 1, 1, false);
                        Wave.AddSquad (SquadSet);
                    } else {
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.EGYPTIANSOLDIERS);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.DesertCastleGuards, 5, 5, false);
                        Wave.AddSquad (SquadSet);

                        // HorusWithHorses is flagged under a HORUS heading, with 3
                        // DesertCastleGuards before it. That makes 5 + 3 = 8 guards across the
                        // last level, the same totals as Ben's side.
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.HORUS);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.DesertCastleGuards, 3, 3, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.HorusWithHorses, 1, 1, true);
                        Wave.AddSquad (SquadSet);
                    }
                }
                break;
            // England9 ignores CurrentWave. Level 0 reuses DesertDwellers and SandWorm, Level 1
            // brings in AntHillVillagers, and the last level flags AntHillBoss.
            case TownName.England9:
                if (Level == 0) {
                    Wave = new LandBattleUnitWave ();
                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.DESERTDWELLERS);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.DesertDwellers, 3, 3, false);
                    Wave.AddSquad (SquadSet);

                    // This squad has a DESERTDWELLERS heading but starts with one SandWorm before
                    // a single DesertDwellers pair.
                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.DESERTDWELLERS);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.SandWorm, 1, 1, false);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.DesertDwellers, 1, 1, false);
                    Wave.AddSquad (SquadSet);
                } else if (Level == 1) {
                    // Both Level 1 squads use the ANTHILLVILLAGERS heading. The first also holds 2
                    // DesertDwellers after 3 AntHillVillagers, and the second holds 5
                    // AntHillVillagers alone.
                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.ANTHILLVILLAGERS);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.AntHillVillagers, 3, 3, false);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.DesertDwellers, 2, 2, false);
                    Wave.AddSquad (SquadSet);

                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.ANTHILLVILLAGERS);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.AntHillVillagers, 5, 5, false);
                    Wave.AddSquad (SquadSet);
                } else {
                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.SANDWORM);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.SandWorm, 2, 2, false);
                    Wave.AddSquad (SquadSet);

                    // The boss squad has three pairs. DesertDwellers is 1 and 2, one of the few
                    // unequal pairs, then come 3 AntHillVillagers and the flagged AntHillBoss
                    // last.
                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.ANTHILLBOSS);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.DesertDwellers, 1, 2, false);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.AntHillVillagers, 3, 3, false);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.AntHillBoss, 1, 1, true);
                    Wave.AddSquad (SquadSet);
                }
                break;
            // England10 ignores CurrentWave. It combines SimpleTownVillagers2 with TreeMonster and
            // StoneMonster and ends with Sasquash as the only pair in the boss squad.
            case TownName.England10:
                if (Level == 0) {
                    Wave = new LandBattleUnitWave ();
                    // The first Level 0 squad holds only SimpleTownVillagers2, with 6 and 6. The
                    // second holds 3 TreeMonster plus 1 villager under a TREEMONSTER heading.
                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.TOWNVILLIAGERS);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.SimpleTownVillagers2, 6, 6, false);
                    Wave.AddSquad (SquadSet);

                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.TREEMONSTER);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.TreeMonster, 3, 3, false);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.SimpleTownVillagers2, 1, 1, false);
                    Wave.AddSquad (SquadSet);
                } else if (Level == 1) {
                    // Level 1 drops villagers entirely: 4 TreeMonster in one squad and a single
                    // StoneMonster in a STONEMONSTER squad.
                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.TREEMONSTER);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.TreeMonster, 4, 4, false);
                    Wave.AddSquad (SquadSet);

                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.STONEMONSTER);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.StoneMonster, 1, 1, false);
                    Wave.AddSquad (SquadSet);
                } else {
                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.TOWNVILLIAGERS);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.SimpleTownVillagers2, 8, 8, false);
                    Wave.AddSquad (SquadSet);

                    // Sasquash is flagged true here and stands alone under a SASQUASH heading.
                    // England23 adds Sasquash unflagged as an ordinary squad member, so the same
                    // unit type serves both roles.
                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.SASQUASH);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.Sasquash, 1, 1, true);
                    Wave.AddSquad (SquadSet);
                }
                break;
            // England11 splits on CurrentWave 0. Ghost units lead to the flagged GhostBoss at wave
            // 0. Every other wave uses ForestDwellers2 under TRIBALDWELLERS2 headings, with
            // ForestTribalLeader as the flagged unit.
            case TownName.England11:
                if (WaveWrapManager.CurrentWave == 0) {
                    if (Level == 0) {
                        Wave = new LandBattleUnitWave ();
                        // DarkTreeMonster appears in both halves of this town, always as a 1 and 1
                        // or 2 and 2 pair, next to the town's main foot unit.
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.GHOSTVIKINGS);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.GhostVillagers, 3, 3, false);
                        Wave.AddSquad (SquadSet);

                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.GHOSTVIKINGS);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.DarkTreeMonster, 1, 1, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.GhostVillagers, 1, 1, false);
                        Wave.AddSquad (SquadSet);
                    } else if (Level == 1) {
                        // At Level 1 in both halves, the first squad has a TREEMONSTER heading but
                        // holds DarkTreeMonster, not TreeMonster, with 2 and 2.
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.TREEMONSTER);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.DarkTreeMonster, 2, 2, false);
                        Wave.AddSquad (SquadSet);

                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.GHOSTVIKINGS);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.DarkTreeMonster, 1, 1, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.GhostVillagers, 2, 2, false);
                        Wave.AddSquad (SquadSet);
                    } else {
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.GHOSTVIKINGS);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.GhostVillagers, 4, 4, false);
                        Wave.AddSquad (SquadSet);

                        // The boss squad has a GHOSTVIKINGBOSS heading and holds 2 GhostVillagers
                        // before the flagged GhostBoss.
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.GHOSTVIKINGBOSS);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.GhostVillagers, 2, 2, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.GhostBoss, 1, 1, true);
                        Wave.AddSquad (SquadSet);
                    }
                } else {
                    if (Level == 0) {
                        Wave = new LandBattleUnitWave ();
                        // At the later wave, Level 0 raises the second squad's dwellers to 2,
                        // where the wave 0 ghost squad had 1.
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.TRIBALDWELLERS2);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.ForestDwellers2, 3, 3, false);
                        Wave.AddSquad (SquadSet);

                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.TRIBALDWELLERS2);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.DarkTreeMonster, 1, 1, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.ForestDwellers2, 2, 2, false);
                        Wave.AddSquad (SquadSet);
                    } else if (Level == 1) {
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.TREEMONSTER);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.DarkTreeMonster, 2, 2, false);
                        Wave.AddSquad (SquadSet);

                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.TRIBALDWELLERS2);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.DarkTreeMonster, 1, 1, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.ForestDwellers2, 3, 3, false);
                        Wave.AddSquad (SquadSet);
                    } else {
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.TRIBALDWELLERS2);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.ForestDwellers2, 4, 4, false);
                        Wave.AddSquad (SquadSet);

                        // The later-wave boss squad uses TRIBALDWELLERS2BOSS, which is separate
                        // from the TRIBALDWELLERS1BOSS heading England2 uses.
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.TRIBALDWELLERS2BOSS);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.ForestDwellers2, 2, 2, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.ForestTribalLeader, 1, 1, true);
                        Wave.AddSquad (SquadSet);
                    }
                }
                break;
            // England12 compares CurrentWave with 1, so wave 0 and every value above 1 share the
            // else set. Its Level 0 and Level 1 branches are identical in both halves, so
            // CurrentWave changes only this town's last level.
            case TownName.England12:
                if (WaveWrapManager.CurrentWave == 1) {
                    if (Level == 0) {
                        // Level 0 builds 3 CastleKnights03 in one squad, then one BasicCanon with
                        // 3 more knights in a second squad, both headed CASTLEKNIGHTS.
                        Wave = new LandBattleUnitWave ();
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.CASTLEKNIGHTS);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.CastleKnights03, 3, 3, false);
                        Wave.AddSquad (SquadSet);

                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.CASTLEKNIGHTS);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.BasicCanon, 1, 1, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.CastleKnights03, 3, 3, false);
                        Wave.AddSquad (SquadSet);
                    } else if (Level == 1) {
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.CASTLEKNIGHTS);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.CastleKnights03, 4, 4, false);
                        Wave.AddSquad (SquadSet);

                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.CASTLEKNIGHTS);
                        // Level 1 builds a squad of three types: 2 BasicCanon, 1 AdvancedCannon
                        // and 2 CastleKnights03, added in that order.
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.BasicCanon, 2, 2, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.AdvancedCannon, 1, 1, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.CastleKnights03, 2, 2, false);
                        Wave.AddSquad (SquadSet);
                    } else {
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.CASTLEKNIGHTS);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.AdvancedCannon, 1, 1, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.CastleKnights03, 2, 2, false);
                        Wave.AddSquad (SquadSet);

                        // At CurrentWave 1, the second last-level squad is the flagged
                        // TinyDiceAdventurer alone under a TINYDICEADVENTURER heading.
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.TINYDICEADVENTURER);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.TinyDiceAdventurer, 1, 1, true);
                        Wave.AddSquad (SquadSet);
                    }
                } else {
                    if (Level == 0) {
                        Wave = new LandBattleUnitWave ();
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.CASTLEKNIGHTS);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.CastleKnights03, 3, 3, false);
                        Wave.AddSquad (SquadSet);

                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.CASTLEKNIGHTS);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.BasicCanon, 1, 1, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.CastleKnights03, 3, 3, false);
                        Wave.AddSquad (SquadSet);
                    } else if (Level == 1) {
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.CASTLEKNIGHTS);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.CastleKnights03, 4, 4, false);
                        Wave.AddSquad (SquadSet);

                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.CASTLEKNIGHTS);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.BasicCanon, 2, 2, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.AdvancedCannon, 1, 1, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.CastleKnights03, 2, 2, false);
                        Wave.AddSquad (SquadSet);
                    } else {
                        // Here the last level's first squad matches the wave 1 set. Its second
                        // squad instead holds one BasicCanon, one AdvancedCannon and 2
                        // CastleKnights03, and none of the pairs in that squad is flagged true.
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.CASTLEKNIGHTS);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.AdvancedCannon, 1, 1, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.CastleKnights03, 2, 2, false);
                        Wave.AddSquad (SquadSet);

                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.CASTLEKNIGHTS);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.BasicCanon, 1, 1, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.AdvancedCannon, 1, 1, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.CastleKnights03, 2, 2, false);
                        Wave.AddSquad (SquadSet);
                    }
                }
                break;
            // England13 ignores CurrentWave. It uses BlueCastleKnights in every squad, with
            // StationaryCannon from Level 0 onward and a GiantBlueCastleSiegeTower at the last
            // level.
            case TownName.England13:
                if (Level == 0) {
                    Wave = new LandBattleUnitWave ();
                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.BLUECASTLEKNIGHTS);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.BlueCastleKnights, 5, 5, false);
                    Wave.AddSquad (SquadSet);

                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.BLUECASTLEKNIGHTS);
                    // StationaryCannon is added as a single 1 and 1 pair ahead of 3 knights. At
                    // Level 1 it rises to 2 and 2 while the knights in that squad fall to 1.
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.StationaryCannon, 1, 1, false);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.BlueCastleKnights, 3, 3, false);
                    Wave.AddSquad (SquadSet);
                } else if (Level == 1) {
                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.BLUECASTLEKNIGHTS);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.BlueCastleKnights, 5, 5, false);
                    Wave.AddSquad (SquadSet);

                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.BLUECASTLEKNIGHTS);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.StationaryCannon, 2, 2, false);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.BlueCastleKnights, 1, 1, false);
                    Wave.AddSquad (SquadSet);
                } else {
                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.BLUECASTLEKNIGHTS);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.StationaryCannon, 1, 1, false);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.BlueCastleKnights, 3, 3, false);
                    Wave.AddSquad (SquadSet);

                    // BlueCastleKnights is added twice to this squad, first as 4 and 4 unflagged
                    // and then as 1 and 1 with true. The flagged unit here is an ordinary knight
                    // type, not a separate boss type.
                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.BLUECASTLEKNIGHTS);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.GiantBlueCastleSiegeTower, 1, 1, false);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.BlueCastleKnights, 4, 4, false);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.BlueCastleKnights, 1, 1, true);
                    Wave.AddSquad (SquadSet);
                }
                break;
            // England14 ignores CurrentWave. It uses FlowerVillagers in every non-boss squad,
            // StoneMonster at Levels 0 and 1, and GiantQueenBee as the flagged unit.
            case TownName.England14:
                if (Level == 0) {
                    Wave = new LandBattleUnitWave ();
                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.FLOWERVILLAGERS);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.FlowerVillagers, 2, 2, false);
                    Wave.AddSquad (SquadSet);

                    // The second squad at Levels 0 and 1 starts with one StoneMonster. The
                    // FlowerVillagers after it grow from 2 at Level 0 to 3 at Level 1.
                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.FLOWERVILLAGERS);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.StoneMonster, 1, 1, false);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.FlowerVillagers, 2, 2, false);
                    Wave.AddSquad (SquadSet);
                } else if (Level == 1) {
                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.FLOWERVILLAGERS);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.FlowerVillagers, 4, 4, false);
                    Wave.AddSquad (SquadSet);

                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.FLOWERVILLAGERS);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.StoneMonster, 1, 1, false);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.FlowerVillagers, 3, 3, false);
                    Wave.AddSquad (SquadSet);
                } else {
                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.FLOWERVILLAGERS);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.FlowerVillagers, 5, 5, false);
                    Wave.AddSquad (SquadSet);

                    // GiantQueenBee stands alone and flagged under a QUEENBEE heading, after a
                    // plain squad of 5 FlowerVillagers.
                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.QUEENBEE);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.GiantQueenBee, 1, 1, true);
                    Wave.AddSquad (SquadSet);
                }
              
                break;
            // England15 ignores CurrentWave. It moves from villagers with WheatTreeMonster and
            // Troll to CastleKnights01, and its last level holds a GiantCannonMonsmeg.
            case TownName.England15:
                if (Level == 0) {
                    Wave = new LandBattleUnitWave ();
                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.TOWNVILLIAGERS);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.WheatTreeMonster, 3, 3, false);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.SimpleTownVillagers2, 6, 6, false);
                    Wave.AddSquad (SquadSet);

                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.TOWNVILLIAGERS);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.Troll, 1, 1, false);
                    // The villager pair here is 4 and 5. The first Level 0 squad repeats 6 for the
                    // same unit type.
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.SimpleTownVillagers2, 4, 5, false);
                    Wave.AddSquad (SquadSet);
                } else if (Level == 1) {
                    // Level 1 switches both squads to the CASTLEKNIGHTS heading. The first squad
                    // holds three types, WheatTreeMonster, 2 Troll and 3 CastleKnights01, and the
                    // second holds one villager with 3 knights.
                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.CASTLEKNIGHTS);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.WheatTreeMonster, 1, 1, false);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.Troll, 2, 2, false);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.CastleKnights01, 3, 3, false);
                    Wave.AddSquad (SquadSet);

                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.CASTLEKNIGHTS);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.SimpleTownVillagers2, 1, 1, false);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.CastleKnights01, 3, 3, false);
                    Wave.AddSquad (SquadSet);
                } else {
                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.CASTLEKNIGHTS);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.StationaryCannon, 1, 1, false);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.CastleKnights01, 2, 2, false);
                    Wave.AddSquad (SquadSet);

                    // Under the GIANTCANNONMONSMEG heading, the flagged pair is CastleKnights01, 1
                    // and 1, added after the unflagged GiantCannonMonsmeg.
                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.GIANTCANNONMONSMEG);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.GiantCannonMonsmeg, 1, 1, false);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.CastleKnights01, 1, 1, true);

                    Wave.AddSquad (SquadSet);
                }
                break;
            // England16 ignores CurrentWave. It uses SkyVillagers and BabySkyDragon, and ends with
            // BlueSkyDragon flagged under a SKYDRAGON heading.
            case TownName.England16:
                if (Level == 0) {
                    Wave = new LandBattleUnitWave ();
                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.SKYVILLAGERS);
                    // SkyVillagers opens Level 0 with an unequal pair, 5 and 6. StoneMonster
                    // follows alone in its own squad.
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.SkyVillagers, 5, 6, false);
                    Wave.AddSquad (SquadSet);

                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.STONEMONSTER);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.StoneMonster, 1, 1, false);
                    Wave.AddSquad (SquadSet);
                } else if (Level == 1) {
                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.SKYVILLAGERS);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.SkyVillagers, 3, 3, false);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.BabySkyDragon, 2, 2, false);
                    Wave.AddSquad (SquadSet);

                    // Level 1's second squad has a BABYSKYDRAGON heading and holds 2
                    // BabySkyDragon, then 1 SkyVillagers. That is the reverse order of the first
                    // squad's two types.
                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.BABYSKYDRAGON);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.BabySkyDragon, 2, 2, false);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.SkyVillagers, 1, 1, false);
                    Wave.AddSquad (SquadSet);
                } else {
                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.BABYSKYDRAGON);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.SkyVillagers, 1, 1, false);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.BabySkyDragon, 1, 1, false);
                    Wave.AddSquad (SquadSet);

                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.SKYDRAGON);
                    // Here the flagged pair comes first and 2 BabySkyDragon follow it in the same
                    // squad. The true pair does not have to be the last one added.
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.BlueSkyDragon, 1, 1, true);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.BabySkyDragon, 2, 2, false);
                    Wave.AddSquad (SquadSet);
                }
                break;
            // England17 compares CurrentWave with 2. Both halves use the same numbers at every
            // Level: 5, then 1 DarkTreeMonster with 3 at Level 0; 4, then 2 with 3 at Level 1; 2
            // with 1 at the last level. Only the foot unit type, the headings and the flagged unit
            // change.
            case TownName.England17:
                if (WaveWrapManager.CurrentWave == 2) {
                    if (Level == 0) {
                        Wave = new LandBattleUnitWave ();
                        // At CurrentWave 2 the foot unit is GhostVillagers under GHOSTVIKINGS
                        // headings, the same heading England11 uses at its wave 0.
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.GHOSTVIKINGS);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.GhostVillagers, 5, 5, false);
                        Wave.AddSquad (SquadSet);

                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.GHOSTVIKINGS);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.DarkTreeMonster, 1, 1, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.GhostVillagers, 3, 3, false);
                        Wave.AddSquad (SquadSet);
                    } else if (Level == 1) {
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.GHOSTVIKINGS);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.GhostVillagers, 4, 4, false);
                        Wave.AddSquad (SquadSet);

                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.GHOSTVIKINGS);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.DarkTreeMonster, 2, 2, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.GhostVillagers, 3, 3, false);
                        Wave.AddSquad (SquadSet);
                    } else {
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.GHOSTVIKINGS);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.DarkTreeMonster, 2, 2, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.GhostVillagers, 1, 1, false);
                        Wave.AddSquad (SquadSet);

                        // NatAndHrimFaxi is flagged and stands alone under its own heading. The
                        // other half of the town puts WhiteDragon in that place.
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.NATANDHRIMFAXI);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.NatAndHrimFaxi, 1, 1, true);
                        Wave.AddSquad (SquadSet);
                    }
                } else {
                    if (Level == 0) {
                        Wave = new LandBattleUnitWave ();
                        // Any CurrentWave other than 2, including 0, uses ShrineVillagers under
                        // SHRINEVILLAGERS headings.
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.SHRINEVILLAGERS);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.ShrineVillagers, 5, 5, false);
                        Wave.AddSquad (SquadSet);

                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.SHRINEVILLAGERS);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.DarkTreeMonster, 1, 1, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.ShrineVillagers, 3, 3, false);
                        Wave.AddSquad (SquadSet);
                    } else if (Level == 1) {
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.SHRINEVILLAGERS);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.ShrineVillagers, 4, 4, false);
                        Wave.AddSquad (SquadSet);

                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.SHRINEVILLAGERS);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.DarkTreeMonster, 2, 2, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.ShrineVillagers, 3, 3, false);
                        Wave.AddSquad (SquadSet);
                    } else {
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.SHRINEVILLAGERS);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.DarkTreeMonster, 2, 2, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.ShrineVillagers, 1, 1, false);
                        Wave.AddSquad (SquadSet);

                        // WhiteDragon is flagged here. England25 adds it unflagged at Level 0, so
                        // a unit type can be the flagged one in one town and an ordinary member in
                        // another.
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.WHITEDRAGON);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.WhiteDragon, 1, 1, true);
                        Wave.AddSquad (SquadSet);
                    }
                }
                break;
            // England18 ignores CurrentWave. It fills every non-boss squad with
            // GoldenCastleKnights, mixed with TreeMonster at the lower Levels and a
            // GrassSiegeMachine from Level 1.
            case TownName.England18:
                if (Level == 0) {
                    Wave = new LandBattleUnitWave ();
                    // Level 0 is the heaviest opening in this method by pair numbers: 8 knights,
                    // then 4 TreeMonster with 4 more knights, for 12 knights in total.
                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.GOLDENCASTLEKNIGHTS);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.GoldenCastleKnights, 8, 8, false);
                    Wave.AddSquad (SquadSet);

                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.GOLDENCASTLEKNIGHTS);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.TreeMonster, 4, 4, false);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.GoldenCastleKnights, 4, 4, false);
                    Wave.AddSquad (SquadSet);
                } else if (Level == 1) {
                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.GOLDENCASTLEKNIGHTS);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.TreeMonster, 3, 3, false);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.GoldenCastleKnights, 5, 5, false);
                    Wave.AddSquad (SquadSet);

                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.GOLDENCASTLEKNIGHTS);
                    // GrassSiegeMachine first appears at Level 1 as a single pair ahead of 4
                    // knights. It stays in the first squad of the last level.
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.GrassSiegeMachine, 1, 1, false);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.GoldenCastleKnights, 4, 4, false);
                    Wave.AddSquad (SquadSet);
                } else {
                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.GOLDENCASTLEKNIGHTS);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.GrassSiegeMachine, 1, 1, false);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.GoldenCastleKnights, 3, 3, false);
                    Wave.AddSquad (SquadSet);

                    // The boss squad uses a GOLDENCASTLECOMMANDER heading, with 4 knights before
                    // the flagged GoldenCastleCommander.
                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.GOLDENCASTLECOMMANDER);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.GoldenCastleKnights, 4, 4, false);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.GoldenCastleCommander, 1, 1, true);
                    Wave.AddSquad (SquadSet);
                }
                break;
            // England19 compares CurrentWave with 3. Both halves share the same numbers at every
            // Level: 5 villagers and 1 WinterTroll at Level 0, 5 then 1 troll with 3 at Level 1,
            // and 2 trolls with 1 villager at the last level.
            case TownName.England19:
                if (WaveWrapManager.CurrentWave == 3) {
                    if (Level == 0) {
                        Wave = new LandBattleUnitWave ();
                        // At CurrentWave 3 the villagers are SnowVillagers under MOOSECULT
                        // headings, while WinterTroll keeps its own WINTERTROLL heading at Levels
                        // 0 and 1.
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.MOOSECULT);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.SnowVillagers, 5, 5, false);
                        Wave.AddSquad (SquadSet);

                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.WINTERTROLL);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.WinterTroll, 1, 1, false);
                        Wave.AddSquad (SquadSet);
                    } else if (Level == 1) {
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.MOOSECULT);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.SnowVillagers, 5, 5, false);
                        Wave.AddSquad (SquadSet);

                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.WINTERTROLL);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.WinterTroll, 1, 1, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.SnowVillagers, 3, 3, false);
                        Wave.AddSquad (SquadSet);
                    } else {
                        // At the last level the MOOSECULT heading covers a squad that starts with
                        // 2 WinterTroll, and MooseBoss is flagged alone in the next squad.
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.MOOSECULT);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.WinterTroll, 2, 2, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.SnowVillagers, 1, 1, false);
                        Wave.AddSquad (SquadSet);

                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.MOOSEBOSS);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.MooseBoss, 1, 1, true);
                        Wave.AddSquad (SquadSet);
                    }
                } else {
                    if (Level == 0) {
                        Wave = new LandBattleUnitWave ();
                        // Any CurrentWave other than 3 uses EskimoVillagers under ESKIMOTRIBE
                        // headings and ends with Yeti flagged under a YETI heading.
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.ESKIMOTRIBE);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.EskimoVillagers, 5, 5, false);
                        Wave.AddSquad (SquadSet);

                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.WINTERTROLL);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.WinterTroll, 1, 1, false);
                        Wave.AddSquad (SquadSet);
                    } else if (Level == 1) {
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.ESKIMOTRIBE);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.EskimoVillagers, 5, 5, false);
                        Wave.AddSquad (SquadSet);

                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.WINTERTROLL);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.WinterTroll, 1, 1, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.EskimoVillagers, 3, 3, false);
                        Wave.AddSquad (SquadSet);
                    } else {
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.ESKIMOTRIBE);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.WinterTroll, 2, 2, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.EskimoVillagers, 1, 1, false);
                        Wave.AddSquad (SquadSet);

                        // England25 adds Yeti unflagged at Level 1 under the same YETI heading, so
                        // the heading and the flag are set separately for each call.
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.YETI);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.Yeti, 1, 1, true);
                        Wave.AddSquad (SquadSet);
                    }
                }
                break;
            // England20 ignores CurrentWave. It uses CastleKnights02 with AdvancedCannon and
            // StationaryDragonCannon, and flags DwarfKnightBoss at the last level.
            case TownName.England20:
                if (Level == 0) {
                    Wave = new LandBattleUnitWave ();
                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.CASTLEKNIGHTS);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.AdvancedCannon, 1, 1, false);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.CastleKnights02, 2, 2, false);
                    Wave.AddSquad (SquadSet);

                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.CASTLEKNIGHTS);
                    // Each Level keeps exactly one StationaryDragonCannon pair of 1 and 1, while
                    // the AdvancedCannon and knight numbers move between the Levels.
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.StationaryDragonCannon, 1, 1, false);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.CastleKnights02, 1, 1, false);
                    Wave.AddSquad (SquadSet);
                } else if (Level == 1) {
                    // Level 1 swaps the counts of the Level 0 first squad: 2 AdvancedCannon and 1
                    // knight, where Level 0 had 1 cannon and 2 knights.
                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.CASTLEKNIGHTS);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.AdvancedCannon, 2, 2, false);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.CastleKnights02, 1, 1, false);
                    Wave.AddSquad (SquadSet);

                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.CASTLEKNIGHTS);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.StationaryDragonCannon, 1, 1, false);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.CastleKnights02, 1, 1, false);
                    Wave.AddSquad (SquadSet);
                } else {
                    // The last level puts both cannon types and one knight in a single squad,
                    // three pairs of 1 and 1.
                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.CASTLEKNIGHTS);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.AdvancedCannon, 1, 1, false);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.StationaryDragonCannon, 1, 1, false);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.CastleKnights02, 1, 1, false);
                    Wave.AddSquad (SquadSet);

                    // The boss squad uses a DWARFKNIGHTBOSS heading and holds 2 CastleKnights02
                    // before the flagged DwarfKnightBoss.
                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.DWARFKNIGHTBOSS);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.CastleKnights02, 2, 2, false);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.DwarfKnightBoss, 1, 1, true);
                    Wave.AddSquad (SquadSet);
                }
                break;
            // England21 handles the CurrentWave test without an else. At CurrentWave 0 it builds
            // the monster set and leaves the switch through the break inside the if; any other
            // value skips that block and reaches the second Level chain below.
            case TownName.England21:
                if (WaveWrapManager.CurrentWave == 0) {
                    if (Level == 0) {
                        Wave = new LandBattleUnitWave ();
                        // Triclops opens with an unequal pair, 2 and 3. Buzzo and Cacodemon fill
                        // out the two squads under STRANGETINYMONSTERS headings.
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.STRANGETINYMONSTERS);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.Triclops, 2, 3, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.Buzzo, 3, 3, false);
                        Wave.AddSquad (SquadSet);

                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.STRANGETINYMONSTERS);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.Triclops, 3, 3, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.Buzzo, 2, 2, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.Cacodemon, 2, 2, false);
                        Wave.AddSquad (SquadSet);
                    } else if (Level == 1) {
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.STRANGETINYMONSTERS);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.Triclops, 3, 3, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.Cacodemon, 2, 2, false);
                        Wave.AddSquad (SquadSet);

                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.STRANGETINYMONSTERS);
                        // OtakuHunter appears only here, as a 1 and 1 pair leading the second
                        // Level 1 squad.
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.OtakuHunter, 1, 1, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.Triclops, 2, 2, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.Cacodemon, 1, 1, false);
                        Wave.AddSquad (SquadSet);
                    } else {
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.STRANGETINYMONSTERS);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.Triclops, 4, 4, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.Destruktor, 1, 1, false);
                        Wave.AddSquad (SquadSet);

                        // The flagged MonsterBreeder shares a MONSTERBREEDER squad with one
                        // BocBoc, after a first squad of 4 Triclops and a Destruktor.
                        SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.MONSTERBREEDER);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.BocBoc, 1, 1, false);
                        SquadSet.AddUnitPair (LandBattleEnemyUnit.MonsterBreeder, 1, 1, true);
                        Wave.AddSquad (SquadSet);
                    }
                    // This break ends the whole switch, not just the if. Without it, CurrentWave 0
                    // would run on into the knight set below, which assigns a new wave at Level 0
                    // and adds more squads at Levels 1 and above.
                    break;
                }
                // This chain is reached only when CurrentWave is not 0. It builds
                // SilverGoldCastleKnights squads with FlowerVillagers and WarDog.
                if (Level == 0) {
                    Wave = new LandBattleUnitWave ();
                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.SILVERGOLDCASTLEKNIGHTS);
                    // The knight pair here is 2 and 3. The second Level 0 squad uses 3 and 3 and
                    // adds 2 WarDog.
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.SilverGoldCastleKnights, 2, 3, false);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.FlowerVillagers, 3, 3, false);
                    Wave.AddSquad (SquadSet);

                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.SILVERGOLDCASTLEKNIGHTS);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.SilverGoldCastleKnights, 3, 3, false);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.FlowerVillagers, 2, 2, false);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.WarDog, 2, 2, false);
                    Wave.AddSquad (SquadSet);
                } else if (Level == 1) {
                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.SILVERGOLDCASTLEKNIGHTS);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.SilverGoldCastleKnights, 3, 3, false);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.WarDog, 2, 2, false);
                    Wave.AddSquad (SquadSet);

                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.SILVERGOLDCASTLEKNIGHTS);
                    // StationaryDragonCannon leads the second Level 1 squad, as a single pair
                    // ahead of 2 knights and 1 WarDog.
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.StationaryDragonCannon, 1, 1, false);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.SilverGoldCastleKnights, 2, 2, false);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.WarDog, 1, 1, false);
                    Wave.AddSquad (SquadSet);
                } else {
                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.SILVERGOLDCASTLEKNIGHTS);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.AdvancedCannon, 1, 1, false);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.SilverGoldCastleKnights, 4, 4, false);
                    Wave.AddSquad (SquadSet);

                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.SILVERGOLDCASTLEKNIGHTS);
                    // The flagged unit is SilverGoldCastleKnights, 1 and 1, added first in the
                    // squad. WarDog and WarDogWithArmor follow it unflagged.
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.SilverGoldCastleKnights, 1, 1, true);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.WarDog, 2, 2, false);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.WarDogWithArmor, 1, 1, false);
                    Wave.AddSquad (SquadSet);
                }
                break;
            // England22 ignores CurrentWave. It mixes TeepeeVillagers with WarDog and adds Troll
            // from Level 1 onward.
            case TownName.England22:
                if (Level == 0) {
                    Wave = new LandBattleUnitWave ();
                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.TEEPEEBARBARIANS);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.TeepeeVillagers, 3, 3, false);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.WarDog, 1, 1, false);
                    Wave.AddSquad (SquadSet);

                    // The WARDOGS heading covers a squad of 3 WarDog and 1 TeepeeVillagers, the
                    // reverse of the first squad's proportions.
                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.WARDOGS);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.WarDog, 3, 3, false);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.TeepeeVillagers, 1, 1, false);
                    Wave.AddSquad (SquadSet);
                } else if (Level == 1) {
                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.TEEPEEBARBARIANS);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.TeepeeVillagers, 4, 4, false);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.WarDog, 1, 1, false);
                    Wave.AddSquad (SquadSet);

                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.TEEPEEBARBARIANS);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.Troll, 2, 2, false);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.TeepeeVillagers, 3, 3, false);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.WarDog, 1, 1, false);
                    Wave.AddSquad (SquadSet);
                } else {
                    // The last level uses TROLLS headings for both squads, and both hold Troll and
                    // WarDog.
                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.TROLLS);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.Troll, 2, 2, false);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.WarDog, 1, 1, false);
                    Wave.AddSquad (SquadSet);

                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.TROLLS);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.Troll, 1, 1, false);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.WarDog, 1, 1, false);
                    // The flagged pair is TeepeeVillagers, 1 and 1, placed between WarDog and
                    // WarDogWithArmor, so the flag sits on an ordinary villager type in the middle
                    // of the squad.
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.TeepeeVillagers, 1, 1, true);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.WarDogWithArmor, 1, 1, false);
                    Wave.AddSquad (SquadSet);
                }
                break;
            // England23 ignores CurrentWave. It uses NeolithicVillagers and Sasquash, and ends
            // with a shaman-headed squad of three pairs.
            case TownName.England23:
                if (Level == 0) {
                    Wave = new LandBattleUnitWave ();
                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.NEOLITHICVILLAGERS);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.NeolithicVillagers, 3, 3, false);
                    Wave.AddSquad (SquadSet);

                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.NEOLITHICVILLAGERS);
                    // Sasquash is added here unflagged, at 1 and 1, ahead of 2 villagers. At Level
                    // 1 it gets its own SASQUASH squad with 2 and 2.
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.Sasquash, 1, 1, false);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.NeolithicVillagers, 2, 2, false);
                    Wave.AddSquad (SquadSet);
                } else if (Level == 1) {
                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.SASQUASH);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.Sasquash, 2, 2, false);
                    Wave.AddSquad (SquadSet);

                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.NEOLITHICVILLAGERS);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.NeolithicVillagers, 2, 2, false);
                    Wave.AddSquad (SquadSet);
                } else {
                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.NEOLITHICVILLAGERS);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.GrassSiegeMachine, 1, 1, false);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.NeolithicVillagers, 2, 2, false);
                    Wave.AddSquad (SquadSet);

                    // The boss squad adds SummonedSpiritHugin and SummonedSpiritMunin unflagged
                    // before the flagged NeolithicTownHero, all three at 1 and 1.
                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.NEOLITHICSHAMANBOSS);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.SummonedSpiritHugin, 1, 1, false);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.SummonedSpiritMunin, 1, 1, false);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.NeolithicTownHero, 1, 1, true);
                    Wave.AddSquad (SquadSet);
                }
                break;
            // England24 ignores CurrentWave. It uses BlackHornVillagers with BabyHoggly and flags
            // BlackHornLeaderWithHoggly at the last level.
            case TownName.England24:
                if (Level == 0) {
                    Wave = new LandBattleUnitWave ();
                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.BLACKHORNVIKINGS);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.BlackHornVillagers, 5, 5, false);
                    Wave.AddSquad (SquadSet);

                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.BLACKHORNVIKINGS);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.BlackHornVillagers, 3, 3, false);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.BabyHoggly, 1, 1, false);
                    Wave.AddSquad (SquadSet);
                } else if (Level == 1) {
                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.BLACKHORNVIKINGS);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.BlackHornVillagers, 5, 5, false);
                    Wave.AddSquad (SquadSet);

                    // The second Level 1 squad takes a BABYHOGGLY heading, although the villagers
                    // are added first, 2 and 2, before 2 BabyHoggly.
                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.BABYHOGGLY);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.BlackHornVillagers, 2, 2, false);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.BabyHoggly, 2, 2, false);
                    Wave.AddSquad (SquadSet);
                } else {
                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.BLACKHORNVIKINGS);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.BlackHornVillagers, 3, 3, false);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.BabyHoggly, 1, 1, false);
                    Wave.AddSquad (SquadSet);

                    // The boss squad uses BLACKHORNVIKINGSBOSS and holds 3 villagers before the
                    // flagged leader, making 6 villagers across the last level.
                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.BLACKHORNVIKINGSBOSS);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.BlackHornVillagers, 3, 3, false);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.BlackHornLeaderWithHoggly, 1, 1, true);
                    Wave.AddSquad (SquadSet);
                }
                break;
            // England25 ignores CurrentWave. It uses NeolithicVillagers2 and adds creatures that
            // are flagged bosses in other towns here as plain members, then flags
            // NeolithicTownHero2 at the last level.
            case TownName.England25:
                if (Level == 0) {
                    Wave = new LandBattleUnitWave ();
                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.NEOLITHICVILLAGERS);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.NeolithicVillagers2, 5, 5, false);
                    Wave.AddSquad (SquadSet);

                    // WhiteDragon is added unflagged, alone under a WHITEDRAGON heading. This
                    // differs from England17, where the same unit type is flagged true.
                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.WHITEDRAGON);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.WhiteDragon, 1, 1, false);
                    Wave.AddSquad (SquadSet);
                } else if (Level == 1) {
                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.NEOLITHICVILLAGERS);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.NeolithicVillagers2, 3, 3, false);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.BabyHoggly, 1, 1, false);
                    Wave.AddSquad (SquadSet);

                    // Yeti is added unflagged in its own YETI squad. England19 flags it true under
                    // that same heading.
                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.YETI);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.Yeti, 1, 1, false);
                    Wave.AddSquad (SquadSet);
                } else {
                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.NEOLITHICVILLAGERS);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.NeolithicVillagers2, 1, 1, false);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.BabyHoggly, 2, 2, false);
                    Wave.AddSquad (SquadSet);

                    // The HYROKKIN-headed boss squad puts one FlyingWolf ahead of the flagged
                    // NeolithicTownHero2.
                    SquadSet = new LandBattleEnemySquadSet (SQUADHEADINGTYPE.HYROKKIN);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.FlyingWolf, 1, 1, false);
                    SquadSet.AddUnitPair (LandBattleEnemyUnit.NeolithicTownHero2, 1, 1, true);
                    Wave.AddSquad (SquadSet);
                }
                break;
            // A town with no case leaves the wave created before the switch untouched, so the
            // caller receives a wave with no squads. The sub-level count has still been set to 3.
            default:
                break;
            }
            // The wave is returned as built. Within each squad, the pairs keep the order of the
            // AddUnitPair calls, and squads were handed to AddSquad in the order written.
            return Wave;
            
        }//GetWave
        ////////////////////////////////////////////////////////////////////////////////////
        //End First Land
        ////////////////////////////////////////////////////////////////////////////////////


    }
}
