/*
 * Builds the common block of key/value analytics metrics that describes a player's current state.
 * SetCommon reads the player's social IDs, inventory, stats, live stats, boat, hero and
 * world-progress data. It appends one MetricsPair per value to a new list and returns that list
 * through the out parameter. Pairs are added in a fixed order, but pixid, cheat and the weapon
 * level keys are added only when their condition holds. As a result, the list's length and the
 * position of each key differ from player to player.
 */
using System.Collections.Generic;
using System.Runtime.Serialization.Json;

namespace FendeMex.Annalytics
{
        class Common
        {
            /// <summary>
            /// Always assigns a fresh list to metricspairs, so any list the caller held is
            /// replaced, not appended to. Every member it reads from playerinstance is dereferenced
            /// directly: socialData, inventory, stats, boatdatamanager, herostatusinfo, livestats
            /// and trophy_andworldprogress. All of them must therefore be set before this is
            /// called.
            /// </summary>
            internal static void SetCommon(Player playerinstance, out List<MetricsPairsPC.MetricsPair> metricspairs)
            {
                metricspairs = new List<MetricsPairsPC.MetricsPair>();

                MetricsPairsPC.MetricsPair newdata=null;


            bool success;
            // The Welritro id is added as pid even when the lookup reports failure.
            string socid = playerinstance.socialData.GetThisUID(Spring.Comms.SocialType.Welritro, out success);

            newdata = new MetricsPairsPC.MetricsPair("pid", socid);
            metricspairs.Add(newdata);

            // The same success flag is reused for the second lookup. pixid is added only when the
            // GooglePlay lookup succeeds, so a failed lookup leaves the key out entirely rather
            // than sending an empty value.
            socid = playerinstance.socialData.GetThisUID(Spring.Comms.SocialType.GooglePlay, out success);

            if (success)
            {
                newdata = new MetricsPairsPC.MetricsPair("pixid", socid);
                metricspairs.Add(newdata);
            }


            newdata = new MetricsPairsPC.MetricsPair("pc", playerinstance.inventory.Gipc(false));
            metricspairs.Add(newdata);

            newdata = new MetricsPairsPC.MetricsPair("pcs", playerinstance.stats.HackSilverSpent);
            metricspairs.Add(newdata);

            newdata = new MetricsPairsPC.MetricsPair("pcp", playerinstance.stats.HackSilverPurchased);
            metricspairs.Add(newdata);


            // Each loot type (Gold, Rope, Nails, Cloth, Wood) gets two keys in a row. The first
            // reads the current count from inventory.GetItemCount and the second reads the spent
            // total from stats, for example gch then gcs for Gold.
            newdata = new MetricsPairsPC.MetricsPair("gch", playerinstance.inventory.GetItemCount(LootUsage.LootType.Gold));
            metricspairs.Add(newdata);

            newdata = new MetricsPairsPC.MetricsPair("gcs", playerinstance.stats.GoldSpent);
            metricspairs.Add(newdata);


            newdata = new MetricsPairsPC.MetricsPair("rh", playerinstance.inventory.GetItemCount(LootUsage.LootType.Rope));
            metricspairs.Add(newdata);

            newdata = new MetricsPairsPC.MetricsPair("rs", playerinstance.stats.RopeSpent);
            metricspairs.Add(newdata);


            newdata = new MetricsPairsPC.MetricsPair("nh", playerinstance.inventory.GetItemCount(LootUsage.LootType.Nails));
            metricspairs.Add(newdata);

            newdata = new MetricsPairsPC.MetricsPair("ns", playerinstance.stats.NailsSpent);
            metricspairs.Add(newdata);


            newdata = new MetricsPairsPC.MetricsPair("ch", playerinstance.inventory.GetItemCount(LootUsage.LootType.Cloth));
            metricspairs.Add(newdata);

            newdata = new MetricsPairsPC.MetricsPair("cs", playerinstance.stats.ClothSpent);
            metricspairs.Add(newdata);


            newdata = new MetricsPairsPC.MetricsPair("wh", playerinstance.inventory.GetItemCount(LootUsage.LootType.Wood));
            metricspairs.Add(newdata);

            newdata = new MetricsPairsPC.MetricsPair("ws", playerinstance.stats.WoodSpent);
            metricspairs.Add(newdata);

            //CHEAT
            if (playerinstance.stats.CheatIndex > 0)
            {
                // A CheatIndex of zero or below leaves the cheat key out rather than sending 0.
                newdata = new MetricsPairsPC.MetricsPair("cheat", playerinstance.stats.CheatIndex);
                metricspairs.Add(newdata);
            }

            //CASH SPENT
            newdata = new MetricsPairsPC.MetricsPair("iap_t", playerinstance.stats.CashSpendUSD);
            metricspairs.Add(newdata);



            // The returned record must not be null, since ThisBoatType and SeatsBuilt are read
            // from it directly. Both values are cast to int before being stored.
            PlayerBoatData pbdata = playerinstance.boatdatamanager.GetMostRecentlySelectedBoatData();
            newdata = new MetricsPairsPC.MetricsPair("boat", (int)pbdata.ThisBoatType);
            metricspairs.Add(newdata);

            newdata = new MetricsPairsPC.MetricsPair("seats", (int)pbdata.SeatsBuilt);
            metricspairs.Add(newdata);


            // Unlike seats, which comes from the selected boat record, mseats comes from player
            // stats.
            newdata = new MetricsPairsPC.MetricsPair("mseats", (int)playerinstance.stats.MostBoatSeatsEverHeld);
            metricspairs.Add(newdata);

            newdata = new MetricsPairsPC.MetricsPair("hero_cnt", (int)playerinstance.stats.TotalHeroesUnlocked);
            metricspairs.Add(newdata);

            // herostatuses is looked up with PrimarySelectedHeroID, the same value sent as
            // hero_cur. That ID must be a valid index or key into herostatuses, or this line
            // throws before the remaining pairs are added.
            newdata = new MetricsPairsPC.MetricsPair("hero_lvl", playerinstance.herostatusinfo.herostatuses[playerinstance.herostatusinfo.PrimarySelectedHeroID].GetAsscensionLevel());
            metricspairs.Add(newdata);

            newdata = new MetricsPairsPC.MetricsPair("hero_lucnt", playerinstance.stats.TotalTimesHeroLevelledUp);
            metricspairs.Add(newdata);

            newdata = new MetricsPairsPC.MetricsPair("hero_cur", playerinstance.herostatusinfo.PrimarySelectedHeroID);
            metricspairs.Add(newdata);


            newdata = new MetricsPairsPC.MetricsPair("relich", playerinstance.livestats.TotalRelicsHeld);
            metricspairs.Add(newdata);

            newdata = new MetricsPairsPC.MetricsPair("relictop", playerinstance.livestats.HighestLevelRelicHeld);
            metricspairs.Add(newdata);


            newdata = new MetricsPairsPC.MetricsPair("rlo", playerinstance.stats.RelicsLostToOdin);
            metricspairs.Add(newdata);

            newdata = new MetricsPairsPC.MetricsPair("rll", playerinstance.stats.RelicsLostToLeaderboards);
            metricspairs.Add(newdata);

            newdata = new MetricsPairsPC.MetricsPair("rlpv", playerinstance.stats.RelicsLostToPVP);
            metricspairs.Add(newdata);

            newdata = new MetricsPairsPC.MetricsPair("spg", playerinstance.stats.SinglePlayerGamesPlayed_IncludingLost);
            metricspairs.Add(newdata);

            newdata = new MetricsPairsPC.MetricsPair("spgl", playerinstance.stats.SinglePlayerGamesLost);
            metricspairs.Add(newdata);



            // weap_c comes from livestats, while the slot keys below read the weapons inventory.
            newdata = new MetricsPairsPC.MetricsPair("weap_c", playerinstance.livestats.TotalWeaponsHeld);
            metricspairs.Add(newdata);

            // weap1 to weap4 always send the X of the first four equipped slots, even when X is
            // -1. CurrelyEquippedWeaponIndexes must therefore hold at least four entries.
            newdata = new MetricsPairsPC.MetricsPair("weap1", playerinstance.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes[0].X);
            metricspairs.Add(newdata);
            newdata = new MetricsPairsPC.MetricsPair("weap2", playerinstance.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes[1].X);
            metricspairs.Add(newdata);
            newdata = new MetricsPairsPC.MetricsPair("weap3", playerinstance.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes[2].X);
            metricspairs.Add(newdata);
            newdata = new MetricsPairsPC.MetricsPair("weap4", playerinstance.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes[3].X);
            metricspairs.Add(newdata);
            // A level is sent only for a slot whose X is above -1; X is cast to
            // TNVWeaponHandMeleeTypes to key WeaponInventoryStatus. For example, X = 3 in slot 0
            // gives weap1 = 3 and weap1lvl = the CurrentUpgradeLevel stored under
            // (TNVWeaponHandMeleeTypes)3. X = -1 gives weap1 = -1 and no weap1lvl key.
            if (playerinstance.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes[0].X > -1)
            {
                newdata = new MetricsPairsPC.MetricsPair("weap1lvl", playerinstance.inventory.weaponsInventory.WeaponInventoryStatus[(TNV.Battle.WeaponHandMeleeItem.TNVWeaponHandMeleeTypes)playerinstance.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes[0].X].CurrentUpgradeLevel);
                metricspairs.Add(newdata);

            }
            // Same check and lookup as slot 0, applied to slot 1 for the weap2lvl key.
            if (playerinstance.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes[1].X > -1)
            {
                newdata = new MetricsPairsPC.MetricsPair("weap2lvl", playerinstance.inventory.weaponsInventory.WeaponInventoryStatus[(TNV.Battle.WeaponHandMeleeItem.TNVWeaponHandMeleeTypes)playerinstance.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes[1].X].CurrentUpgradeLevel);
                metricspairs.Add(newdata);

            }
            if (playerinstance.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes[2].X > -1)
            {
                newdata = new MetricsPairsPC.MetricsPair("weap3lvl", playerinstance.inventory.weaponsInventory.WeaponInventoryStatus[(TNV.Battle.WeaponHandMeleeItem.TNVWeaponHandMeleeTypes)playerinstance.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes[2].X].CurrentUpgradeLevel);
                metricspairs.Add(newdata);

            }
            if (playerinstance.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes[3].X > -1)
            {
                newdata = new MetricsPairsPC.MetricsPair("weap4lvl", playerinstance.inventory.weaponsInventory.WeaponInventoryStatus[(TNV.Battle.WeaponHandMeleeItem.TNVWeaponHandMeleeTypes)playerinstance.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes[3].X].CurrentUpgradeLevel);
                metricspairs.Add(newdata);

            }

            newdata = new MetricsPairsPC.MetricsPair("weap_ms", playerinstance.stats.TotalWeaponsMergedSuccessfully);
            metricspairs.Add(newdata);


            newdata = new MetricsPairsPC.MetricsPair("weap_mf", playerinstance.stats.TotalWeaponMergesFailed);
            metricspairs.Add(newdata);

            newdata = new MetricsPairsPC.MetricsPair("bht", playerinstance.stats.BlackHandUses);
            metricspairs.Add(newdata);


            // tv takes TotalVideoViews and tvr takes VideoViewsInVallhalla, both from stats.
            newdata = new MetricsPairsPC.MetricsPair("tv", playerinstance.stats.TotalVideoViews);
            metricspairs.Add(newdata);
            newdata = new MetricsPairsPC.MetricsPair("tvr", playerinstance.stats.VideoViewsInVallhalla);
            metricspairs.Add(newdata);



            // Each of the three world-progress keys holds the single value returned by a
            // GetMostPopular method, not a list of values.
            newdata = new MetricsPairsPC.MetricsPair("psp", playerinstance.trophy_andworldprogress.GetMostPopularStartingCheckPoint());
            metricspairs.Add(newdata);

            newdata = new MetricsPairsPC.MetricsPair("kil", playerinstance.trophy_andworldprogress.GetMostPopularPortToRaid());
            metricspairs.Add(newdata);

            newdata = new MetricsPairsPC.MetricsPair("lvld", playerinstance.trophy_andworldprogress.GetMostPopularPortToDieAt());
            metricspairs.Add(newdata);


            // tss, tslpvp and tse are computed by stats methods at the moment SetCommon runs, not
            // read from stored fields.
            newdata = new MetricsPairsPC.MetricsPair("tss", playerinstance.stats.GetMinutesSinceLastSinglePlayerGame());
            metricspairs.Add(newdata);
            newdata = new MetricsPairsPC.MetricsPair("tslpvp", playerinstance.stats.GetMinutesSinceLastPVPGame());
            metricspairs.Add(newdata);

            newdata = new MetricsPairsPC.MetricsPair("tse", playerinstance.stats.GetMinutesSinceLastEventBattle());
            metricspairs.Add(newdata);


            // The social stats come in pairs: an all-players count followed by a friends-only
            // count, as mercy/mercyf and smash/smashf.
            newdata = new MetricsPairsPC.MetricsPair("mercy", playerinstance.stats.MercyShownToOtherPlayers_AllPlayers);
            metricspairs.Add(newdata);
            newdata = new MetricsPairsPC.MetricsPair("mercyf", playerinstance.stats.MercyShownToFriends);
            metricspairs.Add(newdata);


            newdata = new MetricsPairsPC.MetricsPair("smash", playerinstance.stats.SmashesToToOtherPlayers_AllPlayers);
            metricspairs.Add(newdata);
            newdata = new MetricsPairsPC.MetricsPair("smashf", playerinstance.stats.SmashesToFriends);
            metricspairs.Add(newdata);

            newdata = new MetricsPairsPC.MetricsPair("fbpvp", playerinstance.stats.PVPNattlesAgainstFreinds);
            metricspairs.Add(newdata);
            newdata = new MetricsPairsPC.MetricsPair("pvpn_s", playerinstance.stats.TotalNemeseisSwitched);
            metricspairs.Add(newdata);

            newdata = new MetricsPairsPC.MetricsPair("pvpb", playerinstance.stats.PVPBattlesTotal);
            metricspairs.Add(newdata);


            newdata = new MetricsPairsPC.MetricsPair("fc", playerinstance.stats.MaxFBFriends);
            metricspairs.Add(newdata);
            newdata = new MetricsPairsPC.MetricsPair("tf", playerinstance.stats.TotalFriends);
            metricspairs.Add(newdata);


            // pr is the last pair added, so it always ends the list whatever conditional keys came
            // before it.
            newdata = new MetricsPairsPC.MetricsPair("pr", playerinstance.stats.SelvanexRewardsEarned);
            metricspairs.Add(newdata);

            }
        }
    }
