/*
 * Turns a Player's current state into analytics events. Each Send...Google method reads counters,
 * inventory, hero, siege tower and progress data from a player. It wraps every single value in its
 * own MetricsPair keyed by a short code and hands each pair to SendGoogleEvent, together with a
 * category and an action shared by the whole batch. One call therefore emits many separate events
 * in a fixed order, one per metric, not one event holding all values. The constructor fixes a
 * Player and an Android social ID for the instance's lifetime, and TransactionMade forwards
 * purchases to SendGooglePurchase.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FendeMex.Annalytics.MetricsPairsPC;
using Spring.Comms;
using FendeMex.LootUsage;

namespace FendeMex.Annalytics
{
    /// <summary>
    /// Built once per Player. Most methods read the player passed to them as an argument, while the
    /// wave metric in the battle methods reads the player stored at construction.
    /// </summary>
    class EventSender
    {
        /// <summary>
        /// Captured by the constructor and never reassigned; the battle methods read its stats for
        /// the wave metric.
        /// </summary>
        Player player;
        /// <summary>
        /// Filled through the out parameter of GetThisUID in the constructor, at the same moment as
        /// ID.
        /// </summary>
        bool HasThisID;
        /// <summary>
        /// Android social ID of the stored player, fetched once at construction. Inside
        /// SendGooglePurchase and TransactionMade a parameter of the same name hides this field, so
        /// those methods see their argument instead.
        /// </summary>
        string ID;
        int Day = 0;
        /// <summary>
        /// Starts false and changes only through ToggleUseDay.
        /// </summary>
        bool m_UseDay = false;

        /// <summary>
        /// _player must not be null, because its socialData is dereferenced straight away to fill
        /// ID and HasThisID.
        /// </summary>
        public EventSender(Player _player)
        {
            player = _player;
            ID = player.socialData.GetThisUID(SocialType.Android, out HasThisID);
        }

        /// <summary>
        /// Every metric method below funnels into this signature, one call per value, passing the
        /// batch's category and action strings with a single key/value pair.
        /// </summary>
        public void SendGoogleEvent(string category, string action, MetricsPair pair)
        {
        }

        /// <summary>
        /// Only the first four arguments are required; the rest default to an empty string or 0, so
        /// callers can pass just the fields they have.
        /// </summary>
        public void SendGooglePurchase(string ID, string ItemName, string LocationOfPurchase, int Revenue, string PromotionID = "", string PromotionName = "", string Brand = "", string Variant = "", int price = 0, string Coupon = "", int Quantity = 0, int Tax = 0, int Shipping = 0)
        {
        }


        //------Flurry-------------
        public void SendFlurryEvent(string EventName, IDictionary<string, string> EventParams = null, bool TimedEvent = false)
        {
        }

        /// <summary>
        /// Stores the flag in m_UseDay; the value persists for every later call on this instance.
        /// </summary>
        public void ToggleUseDay(bool UseDay)
        {
            m_UseDay = UseDay;
        }

        public void SendSeaBattleDataFlurry(Player playerinstance)
        {
        }

        public void SendLandBattleDataFlurry(Player playerinstance)
        {
        }

        public void BoatDataFlurry(Player playerinstance)
        {
        }

        public void SiegeTowerDataFlurry(Player playerinstance)
        {
        }

        public void PlayerDataFlurry(Player playerinstance)
        {
        }

        public void WeaponDataFlurry(Player playerinstance)
        {
        }

        public void ResourceDataFlurry(Player playerinstance)
        {
        }

        public void PremiumDataFlurry(Player playerinstance)
        {
        }

        public void RelicDataFlurry(Player playerinstance)
        {
        }

        public void PVPDataFlurry(Player playerinstance)
        {
        }

        public void PremiumGainedEventFlurry(Player playerinstance, string Location, int amount)
        {
        }

        public void PremiumSpendEventFlurry(Player playerinstance, string LocOfPurchaseID, float amount, int PackageID, int ItemID)
        {
        }

        public void PotionData(Player playerinstance)
        {
        }

        //--------------------------------------------

        //--------World Events------------------------


        public void SendMajorBattleCompletedGoogle(Player playerinstance, int levelid)
        {
            //lvl_ep
            MetricsPair LVLEP = new MetricsPair("lvl_ep", levelid);
            // Sends three events under one category and action, in this order: the level ID passed
            // in, the highest wave ever reached, and the most popular starting checkpoint.
            SendGoogleEvent("Balance Data - Battles", "Major Level Complete", LVLEP);
            //wave
            MetricsPair wave = new MetricsPair("wave", player.stats.HighestWaveEverReached);
            // The wave value is read from the stored player field, while the checkpoint below is
            // read from playerinstance.
            SendGoogleEvent("Balance Data - Battles", "Major Level Complete", wave);
            //psp
            MetricsPair psp = new MetricsPair("psp", playerinstance.trophy_andworldprogress.GetMostPopularStartingCheckPoint());
            SendGoogleEvent("Balance Data - Battles", "Major Level Complete", psp);
        }

        /// <summary>
        /// Emits one event per metric for a lost land battle: 13 fixed events, 2 per relic status
        /// across all entries of trophiesandprogress_FullWave, and 2 per filled weapon slot. With 3
        /// wave entries of 4 statuses each and all four slots filled, that is 13 + 24 + 8 = 45
        /// calls to SendGoogleEvent.
        /// </summary>
        public void SendLandBattleLostGoogle(Player playerinstance)
        {


            //---Various data
            PlayerBoatData boatdata = playerinstance.boatdatamanager.GetMostRecentlySelectedBoatData();
            //wave
            MetricsPair wave = new MetricsPair("wave", player.stats.HighestWaveEverReached);
            // Every event here uses the "Balance Data - Battles" category; outside the loop the
            // action is always the plain "Level Lost On - Land".
            SendGoogleEvent("Balance Data - Battles", "Level Lost On - Land", wave);
            //tlotlb
            for (int e = 0; e < playerinstance.trophy_andworldprogress.trophiesandprogress_FullWave.Count; e++)
            {
                // Count() is the LINQ extension, hence the System.Linq import; the inner bound is
                // read again on each pass through the outer loop.
                for (int f = 0; f < playerinstance.trophy_andworldprogress.trophiesandprogress_FullWave[e].relicstatuses.Count(); f++)
                {
                    MetricsPair tlotlb = new MetricsPair("tlotlb", playerinstance.trophy_andworldprogress.trophiesandprogress_FullWave[e].relicstatuses[f].TimesThisLandBattleLost);
                    // The wave-entry and relic-status indexes are appended to the action so each
                    // status gets its own label; for e = 1 and f = 2 the action becomes "Level
                    // Lost On - Land: 1:2".
                    SendGoogleEvent("Balance Data - Battles", "Level Lost On - Land" + ": " + e.ToString() + ":" + f.ToString(), tlotlb);
                    //twotlb
                    MetricsPair twotlb = new MetricsPair("twotlb", playerinstance.trophy_andworldprogress.trophiesandprogress_FullWave[e].relicstatuses[f].TimesThisLandBattleBeaten);
                    // Shares the loss event's suffixed action, so each relic status yields a
                    // lost/beaten pair under the same label.
                    SendGoogleEvent("Balance Data - Battles", "Level Lost On - Land" + ": " + e.ToString() + ":" + f.ToString(), twotlb);
                }
            }
            //tlsh
            MetricsPair tlsh = new MetricsPair("tlsh", LiveStats.TotalLandShieldsHeld);
            SendGoogleEvent("Balance Data - Battles", "Level Lost On - Land", tlsh);
            MetricsPair hlber = new MetricsPair("hlber", LiveStats.HighestLandBattleEverReached);
            SendGoogleEvent("Balance Data - Battles", "Level Lost On - Land", hlber);
            //tlsw
            MetricsPair tlsw = new MetricsPair("lbw", playerinstance.stats.LandBattlesWon);
            // The keys that reach analytics are "lbw" and "lbl"; the local names tlsw and tlsl are
            // never sent.
            SendGoogleEvent("Balance Data - Battles", "Level Lost On - Land", tlsw);
            //tlsl
            MetricsPair tlsl = new MetricsPair("lbl", playerinstance.stats.LandBattlesLost);
            SendGoogleEvent("Balance Data - Battles", "Level Lost On - Land", tlsl);

            //asubpur
            MetricsPair asubpur = new MetricsPair("asubpur", playerinstance.siegetowerstatus.AttackStratgists_SubUpgradesPurchased);
            SendGoogleEvent("Balance Data - Battles", "Level Lost On - Land", asubpur);
            //hqsubpur
            MetricsPair hqsubpur = new MetricsPair("hqsubpur", playerinstance.siegetowerstatus.HeroQuarters_SubUpgradesPurchased);
            SendGoogleEvent("Balance Data - Battles", "Level Lost On - Land", hqsubpur);
            //trsubpur
            MetricsPair trsubpur = new MetricsPair("trsubpur", playerinstance.siegetowerstatus.TrainingRoom_SubUpgradesPurchased);
            SendGoogleEvent("Balance Data - Battles", "Level Lost On - Land", trsubpur);
            //tcsubpur
            MetricsPair tcsubpur = new MetricsPair("tcsubpur", playerinstance.siegetowerstatus.TroopCapacity_SubUpgradesPurchased);
            SendGoogleEvent("Balance Data - Battles", "Level Lost On - Land", tcsubpur);

            //hero_cur
            MetricsPair hero_cur = new MetricsPair("hero_cur", playerinstance.herostatusinfo.PrimarySelectedHeroID);
            // hero_cur sends the selected hero ID itself; the next metric reuses that ID as an
            // index.
            SendGoogleEvent("Balance Data - Battles", "Level Lost On - Land", hero_cur);
            //hero_lvl
            MetricsPair hero_lvl = new MetricsPair("hero_lvl", playerinstance.herostatusinfo.herostatuses[playerinstance.herostatusinfo.PrimarySelectedHeroID].GetAsscensionLevel());
            // PrimarySelectedHeroID indexes herostatuses directly, so it must name an existing
            // entry or this line throws before any later event is sent.
            SendGoogleEvent("Balance Data - Battles", "Level Lost On - Land", hero_lvl);
            //hero_lucnt
            MetricsPair hero_lucnt = new MetricsPair("hero_lucnt", playerinstance.stats.TotalTimesHeroLevelledUp);
            SendGoogleEvent("Balance Data - Battles", "Level Lost On - Land", hero_lucnt);
            //hero_cnt
            MetricsPair hero_cnt = new MetricsPair("hero_cnt", playerinstance.stats.TotalHeroesUnlocked);
            SendGoogleEvent("Balance Data - Battles", "Level Lost On - Land", hero_cnt);

            // A slot whose X is -1 skips both its weapon ID and its upgrade level. Only slots 0 to
            // 3 are read, so CurrelyEquippedWeaponIndexes must hold at least four entries.
            if (playerinstance.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes[0].X != -1)
            {
                //weap1
                MetricsPair weap1 = new MetricsPair("weap1", playerinstance.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes[0].X);
                SendGoogleEvent("Balance Data - Battles", "Level Lost On - Land", weap1);
                // The slot's X doubles as the index into WeaponInventoryStatus, so any X other
                // than -1 must be a valid index there.
                MetricsPair weap1lvl = new MetricsPair("weap1lvl", playerinstance.inventory.weaponsInventory.WeaponInventoryStatus[playerinstance.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes[0].X].CurrentUpgradeLevel);
                SendGoogleEvent("Balance Data - Battles", "Level Lost On - Land", weap1lvl);
            }

            if (playerinstance.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes[1].X != -1)
            {
                //weap2
                MetricsPair weap2 = new MetricsPair("weap2", playerinstance.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes[1].X);
                SendGoogleEvent("Balance Data - Battles", "Level Lost On - Land", weap2);
                MetricsPair weap2lvl = new MetricsPair("weap2lvl", playerinstance.inventory.weaponsInventory.WeaponInventoryStatus[playerinstance.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes[1].X].CurrentUpgradeLevel);
                SendGoogleEvent("Balance Data - Battles", "Level Lost On - Land", weap2lvl);
            }

            if (playerinstance.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes[2].X != -1)
            {
                //weap3
                MetricsPair weap3 = new MetricsPair("weap3", playerinstance.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes[2].X);
                SendGoogleEvent("Balance Data - Battles", "Level Lost On - Land", weap3);
                MetricsPair weap3lvl = new MetricsPair("weap3lvl", playerinstance.inventory.weaponsInventory.WeaponInventoryStatus[playerinstance.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes[2].X].CurrentUpgradeLevel);
                SendGoogleEvent("Balance Data - Battles", "Level Lost On - Land", weap3lvl);
            }

            if (playerinstance.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes[3].X != -1)
            {
                //weap4
                MetricsPair weap4 = new MetricsPair("weap4", playerinstance.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes[3].X);
                SendGoogleEvent("Balance Data - Battles", "Level Lost On - Land", weap4);
                MetricsPair weap4lvl = new MetricsPair("weap4lvl", playerinstance.inventory.weaponsInventory.WeaponInventoryStatus[playerinstance.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes[3].X].CurrentUpgradeLevel);
                SendGoogleEvent("Balance Data - Battles", "Level Lost On - Land", weap4lvl);
            }
        }

        /// <summary>
        /// Water counterpart of the land-loss method: 9 fixed events, 2 per relic status, and up to
        /// 8 for weapons. With 2 wave entries of 3 statuses each and no slots filled, that is 9 +
        /// 12 = 21 events.
        /// </summary>
        public void SendSeaBattleLostGoogle(Player playerinstance)
        {
            //---Various data
            PlayerBoatData boatdata = playerinstance.boatdatamanager.GetMostRecentlySelectedBoatData();
            //wave
            MetricsPair wave = new MetricsPair("wave", player.stats.HighestWaveEverReached);
            // As in the land method, the wave value comes from the stored player field rather than
            // from playerinstance.
            SendGoogleEvent("Balance Data - Battles", "Level Lost On - Water", wave);
            //tlotlb
            for (int e = 0; e < playerinstance.trophy_andworldprogress.trophiesandprogress_FullWave.Count; e++)
            {
                for (int f = 0; f < playerinstance.trophy_andworldprogress.trophiesandprogress_FullWave[e].relicstatuses.Count(); f++)
                {
                    //tlotsb
                    MetricsPair tlotsb = new MetricsPair("tlotsb", playerinstance.trophy_andworldprogress.trophiesandprogress_FullWave[e].relicstatuses[f].TimesPlayerDiedWhileAproachingThisPort);
                    // Port-approach deaths and raid counts come from the same relic statuses the
                    // land method reads. The action gets the same ": e:f" suffix, so e = 0, f = 1
                    // gives "Level Lost On - Water: 0:1".
                    SendGoogleEvent("Balance Data - Battles", "Level Lost On - Water" + ": " + e.ToString() + ":" + f.ToString(), tlotsb);
                    //tttsw
                    MetricsPair tttsw = new MetricsPair("tttsw", playerinstance.trophy_andworldprogress.trophiesandprogress_FullWave[e].relicstatuses[f].NumberOfTimesThisPortRaided);
                    SendGoogleEvent("Balance Data - Battles", "Level Lost On - Water" + ": " + e.ToString() + ":" + f.ToString(), tttsw);
                }
            }
            //sbw
            MetricsPair sbw = new MetricsPair("sbw", playerinstance.stats.TotalRaidsAttempted - playerinstance.stats.SinglePlayerGamesLost);
            // sbw is derived, not stored: raids attempted minus single-player games lost. For
            // example, 10 attempts with 3 losses sends 7.
            SendGoogleEvent("Balance Data - Battles", "Level Lost On - Water", sbw);
            //sbl
            MetricsPair sbl = new MetricsPair("sbl", playerinstance.stats.SinglePlayerGamesLost);
            SendGoogleEvent("Balance Data - Battles", "Level Lost On - Water", sbl);

            //boat
            MetricsPair boat = new MetricsPair("boat", (int)boatdata.ThisBoatType);
            // boatdata is dereferenced here for the first time in this method, so
            // GetMostRecentlySelectedBoatData must not return null. The boat type is cast to int
            // so its numeric value is what gets sent.
            SendGoogleEvent("Balance Data - Battles", "Level Lost On - Water", boat);
            //seat
            MetricsPair seats = new MetricsPair("seats", boatdata.SeatsBuilt);
            SendGoogleEvent("Balance Data - Battles", "Level Lost On - Water", seats);

            //hero_cur
            MetricsPair hero_cur = new MetricsPair("hero_cur", playerinstance.herostatusinfo.PrimarySelectedHeroID);
            SendGoogleEvent("Balance Data - Battles", "Level Lost On - Water", hero_cur);
            //hero_lvl
            MetricsPair hero_lvl = new MetricsPair("hero_lvl", playerinstance.herostatusinfo.herostatuses[playerinstance.herostatusinfo.PrimarySelectedHeroID].GetAsscensionLevel());
            // Same indexing precondition as in the land method: PrimarySelectedHeroID must be a
            // valid entry of herostatuses.
            SendGoogleEvent("Balance Data - Battles", "Level Lost On - Water", hero_lvl);
            //hero_lucnt
            MetricsPair hero_lucnt = new MetricsPair("hero_lucnt", playerinstance.stats.TotalTimesHeroLevelledUp);
            SendGoogleEvent("Balance Data - Battles", "Level Lost On - Water", hero_lucnt);
            //hero_cnt
            MetricsPair hero_cnt = new MetricsPair("hero_cnt", playerinstance.stats.TotalHeroesUnlocked);
            SendGoogleEvent("Balance Data - Battles", "Level Lost On - Water", hero_cnt);

            // Each filled slot sends its weapon ID followed by its upgrade level, slot 0 as weap1
            // through slot 3 as weap4.
            if (playerinstance.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes[0].X != -1)
            {
                //weap1
                MetricsPair weap1 = new MetricsPair("weap1", playerinstance.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes[0].X);
                SendGoogleEvent("Balance Data - Battles", "Level Lost On - Water", weap1);
                //weap1 lvl
                MetricsPair weap1lvl = new MetricsPair("weap1lvl", playerinstance.inventory.weaponsInventory.WeaponInventoryStatus[playerinstance.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes[0].X].CurrentUpgradeLevel);
                SendGoogleEvent("Balance Data - Battles", "Level Lost On - Water", weap1lvl);
            }

            if (playerinstance.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes[1].X != -1)
            {
                //weap2
                MetricsPair weap2 = new MetricsPair("weap2", playerinstance.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes[1].X);
                SendGoogleEvent("Balance Data - Battles", "Level Lost On - Water", weap2);
                //weap2 lvl
                MetricsPair weap2lvl = new MetricsPair("weap2lvl", playerinstance.inventory.weaponsInventory.WeaponInventoryStatus[playerinstance.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes[1].X].CurrentUpgradeLevel);
                SendGoogleEvent("Balance Data - Battles", "Level Lost On - Water", weap2lvl);
            }

            if (playerinstance.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes[2].X != -1)
            {
                //weap3
                MetricsPair weap3 = new MetricsPair("weap3", playerinstance.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes[2].X);
                SendGoogleEvent("Balance Data - Battles", "Level Lost On - Water", weap3);
                //weap3 lvl
                MetricsPair weap3lvl = new MetricsPair("weap3lvl", playerinstance.inventory.weaponsInventory.WeaponInventoryStatus[playerinstance.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes[2].X].CurrentUpgradeLevel);
                SendGoogleEvent("Balance Data - Battles", "Level Lost On - Water", weap3lvl);
            }

            if (playerinstance.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes[3].X != -1)
            {
                //weap4
                MetricsPair weap4 = new MetricsPair("weap4", playerinstance.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes[3].X);
                SendGoogleEvent("Balance Data - Battles", "Level Lost On - Water", weap4);
                //weap4 lvl
                MetricsPair weap4lvl = new MetricsPair("weap4lvl", playerinstance.inventory.weaponsInventory.WeaponInventoryStatus[playerinstance.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes[3].X].CurrentUpgradeLevel);
                SendGoogleEvent("Balance Data - Battles", "Level Lost On - Water", weap4lvl);
            }
        }

        /// <summary>
        /// Economy snapshot under one category/action pair. For gold, wood, cloth, nails and rope
        /// it pairs the amount held (from inventory) with the amount spent (from stats). It then
        /// sends the Gipc(false) value, the HackSilver counters, cash spent, boat, hero level, four
        /// sub-upgrade counts, up to four weapon levels and three constant markers. That is 23
        /// events with no weapon slot filled and 27 with all four.
        /// </summary>
        public void SendEconomyStatsGoogle(Player playerinstance)
        {
            //required analytics metrics

            //---Various data
            PlayerBoatData boatdata = playerinstance.boatdatamanager.GetMostRecentlySelectedBoatData();

            //gch
            MetricsPair gch = new MetricsPair("gch", playerinstance.inventory.GetItemCount(FendeMex.LootUsage.LootType.Gold));
            SendGoogleEvent("Balance Data - Economy", "Object Leveled Up", gch);
            //gcs
            MetricsPair gcs = new MetricsPair("gcs", playerinstance.stats.GoldSpent);
            SendGoogleEvent("Balance Data - Economy", "Object Leveled Up", gcs);

            //wh
            MetricsPair wh = new MetricsPair("wh", playerinstance.inventory.GetItemCount(FendeMex.LootUsage.LootType.Wood));
            SendGoogleEvent("Balance Data - Economy", "Object Leveled Up", wh);
            //ws
            MetricsPair ws = new MetricsPair("ws", playerinstance.stats.WoodSpent);
            SendGoogleEvent("Balance Data - Economy", "Object Leveled Up", ws);

            //ch
            MetricsPair ch = new MetricsPair("ch", playerinstance.inventory.GetItemCount(FendeMex.LootUsage.LootType.Cloth));
            SendGoogleEvent("Balance Data - Economy", "Object Leveled Up", ch);
            //cs
            MetricsPair cs = new MetricsPair("cs", playerinstance.stats.ClothSpent);
            SendGoogleEvent("Balance Data - Economy", "Object Leveled Up", cs);

            //nh
            MetricsPair nh = new MetricsPair("nh", playerinstance.inventory.GetItemCount(FendeMex.LootUsage.LootType.Nails));
            SendGoogleEvent("Balance Data - Economy", "Object Leveled Up", nh);
            //ns
            MetricsPair ns = new MetricsPair("ns", playerinstance.stats.NailsSpent);
            SendGoogleEvent("Balance Data - Economy", "Object Leveled Up", ns);

            //rh
            MetricsPair rh = new MetricsPair("rh", playerinstance.inventory.GetItemCount(FendeMex.LootUsage.LootType.Rope));
            SendGoogleEvent("Balance Data - Economy", "Object Leveled Up", rh);
            //rs
            MetricsPair rs = new MetricsPair("rs", playerinstance.stats.RopeSpent);
            SendGoogleEvent("Balance Data - Economy", "Object Leveled Up", rs);

            //pch
            MetricsPair pch = new MetricsPair("pch", playerinstance.inventory.Gipc(false));
            // The held figure here comes from Gipc(false) instead of GetItemCount, which the five
            // resources above use.
            SendGoogleEvent("Balance Data - Economy", "Object Leveled Up", pch);
            //pcs
            MetricsPair pcs = new MetricsPair("pcs", playerinstance.stats.HackSilverSpent);
            SendGoogleEvent("Balance Data - Economy", "Object Leveled Up", pcs);
            //pcp
            MetricsPair pcp = new MetricsPair("pcp", playerinstance.stats.HackSilverPurchased);
            SendGoogleEvent("Balance Data - Economy", "Object Leveled Up", pcp);

            //iap_t
            MetricsPair iap_t = new MetricsPair("iap_t", playerinstance.stats.CashSpendUSD);
            // CashSpendUSD is passed through as-is; no conversion happens in this method.
            SendGoogleEvent("Balance Data - Economy", "Object Leveled Up", iap_t);

            //boat
            MetricsPair boat = new MetricsPair("boat", (int)boatdata.ThisBoatType);
            // boatdata is dereferenced only here in this method, so it must not be null by this
            // point.
            SendGoogleEvent("Balance Data - Economy", "Object Leveled Up", boat);

            //hero_lvl
            MetricsPair hero_lvl = new MetricsPair("hero_lvl", playerinstance.herostatusinfo.herostatuses[playerinstance.herostatusinfo.PrimarySelectedHeroID].GetAsscensionLevel());
            SendGoogleEvent("Balance Data - Economy", "Object Leveled Up", hero_lvl);

            //asubpur
            MetricsPair asubpur = new MetricsPair("asubpur", playerinstance.siegetowerstatus.AttackStratgists_SubUpgradesPurchased);
            SendGoogleEvent("Balance Data - Economy", "Object Leveled Up", asubpur);
            //hqsubpur
            MetricsPair hqsubpur = new MetricsPair("hqsubpur", playerinstance.siegetowerstatus.HeroQuarters_SubUpgradesPurchased);
            SendGoogleEvent("Balance Data - Economy", "Object Leveled Up", hqsubpur);
            //trsubpur
            MetricsPair trsubpur = new MetricsPair("trsubpur", playerinstance.siegetowerstatus.TrainingRoom_SubUpgradesPurchased);
            SendGoogleEvent("Balance Data - Economy", "Object Leveled Up", trsubpur);
            //tcsubpur
            MetricsPair tcsubpur = new MetricsPair("tcsubpur", playerinstance.siegetowerstatus.TroopCapacity_SubUpgradesPurchased);
            SendGoogleEvent("Balance Data - Economy", "Object Leveled Up", tcsubpur);

            // This batch sends only upgrade levels, not weapon IDs, and still skips any slot whose
            // X is -1.
            if (playerinstance.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes[0].X != -1)
            {
                //weap1 lvl
                MetricsPair weap1lvl = new MetricsPair("weap1lvl", playerinstance.inventory.weaponsInventory.WeaponInventoryStatus[playerinstance.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes[0].X].CurrentUpgradeLevel);
                SendGoogleEvent("Balance Data - Economy", "Object Leveled Up", weap1lvl);
            }

            if (playerinstance.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes[1].X != -1)
            {
                //weap2 lvl
                MetricsPair weap2lvl = new MetricsPair("weap2lvl", playerinstance.inventory.weaponsInventory.WeaponInventoryStatus[playerinstance.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes[1].X].CurrentUpgradeLevel);
                SendGoogleEvent("Balance Data - Economy", "Object Leveled Up", weap2lvl);
            }

            if (playerinstance.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes[2].X != -1)
            {
                //weap3 lvl
                MetricsPair weap3lvl = new MetricsPair("weap3lvl", playerinstance.inventory.weaponsInventory.WeaponInventoryStatus[playerinstance.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes[2].X].CurrentUpgradeLevel);
                SendGoogleEvent("Balance Data - Economy", "Object Leveled Up", weap3lvl);
            }

            if (playerinstance.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes[3].X != -1)
            {
                //weap4 lvl
                MetricsPair weap4lvl = new MetricsPair("weap4lvl", playerinstance.inventory.weaponsInventory.WeaponInventoryStatus[playerinstance.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes[3].X].CurrentUpgradeLevel);
                SendGoogleEvent("Balance Data - Economy", "Object Leveled Up", weap4lvl);
            }

            //gAro
            MetricsPair gAro = new MetricsPair("gAro", 1);
            // These three events always carry the value 1, whatever the player's state, and close
            // the batch.
            SendGoogleEvent("Balance Data - Economy", "Object Leveled Up", gAro);
            //gBgpo
            MetricsPair gBgpo = new MetricsPair("gBgpo", 1);
            SendGoogleEvent("Balance Data - Economy", "Object Leveled Up", gBgpo);
            //gCgwho
            MetricsPair gCgwho = new MetricsPair("gCgwho", 1);
            SendGoogleEvent("Balance Data - Economy", "Object Leveled Up", gCgwho);

        }

        /// <summary>
        /// Sends four events under "Premium Currency"/"Spent", one per argument, and never reads
        /// playerinstance. Each pair is built straight from its argument, whether string, float or
        /// int.
        /// </summary>
        public void SendPremiumCurrencySpentGoogle(Player playerinstance, string LocOfPurchaseID, float amount, int PackageID, int ItemID)
        {
            //locs
            MetricsPair locs = new MetricsPair("locs", LocOfPurchaseID);
            SendGoogleEvent("Premium Currency", "Spent", locs);
            //samount
            MetricsPair samount = new MetricsPair("samount", amount);
            SendGoogleEvent("Premium Currency", "Spent", samount);
            //package
            MetricsPair package = new MetricsPair("package", PackageID);
            SendGoogleEvent("Premium Currency", "Spent", package);
            //itemr
            MetricsPair itemr = new MetricsPair("itemr", ItemID);
            SendGoogleEvent("Premium Currency", "Spent", itemr);
        }

        /// <summary>
        /// Sends two events under "Premium Currency"/"Gained", location first and then amount;
        /// playerinstance is not read.
        /// </summary>
        public void SendPremiumCurrencyGainedGoogle(Player playerinstance, string Location, int amount)
        {
            //locg
            MetricsPair locg = new MetricsPair("locg", Location);
            SendGoogleEvent("Premium Currency", "Gained", locg);
            //gamount
            MetricsPair gamount = new MetricsPair("gamount", amount);
            SendGoogleEvent("Premium Currency", "Gained", gamount);

        }

        /// <summary>
        /// Sends five relic events in a fixed order: total held and highest level held from
        /// livestats, then three loss counters from stats.
        /// </summary>
        public void SendRelicsStatsGoogle(Player playerinstance)
        {
            //relich
            MetricsPair relich = new MetricsPair("relich", playerinstance.livestats.TotalRelicsHeld);
            SendGoogleEvent("Relic Data", "Relic Data", relich);
            //relictop
            MetricsPair relictop = new MetricsPair("relictop", playerinstance.livestats.HighestLevelRelicHeld);
            SendGoogleEvent("Relic Data", "Relic Data", relictop);
            //rlo
            MetricsPair rlo = new MetricsPair("rlo", playerinstance.stats.RelicsLostToOdin);
            SendGoogleEvent("Relic Data", "Relic Data", rlo);
            //rll
            MetricsPair rll = new MetricsPair("rll", playerinstance.stats.RelicsLostToLeaderboards);
            SendGoogleEvent("Relic Data", "Relic Data", rll);
            //rlpv
            MetricsPair rlpv = new MetricsPair("rlpv", playerinstance.stats.RelicsLostToPVP);
            SendGoogleEvent("Relic Data", "Relic Data", rlpv);
        }

        /// <summary>
        /// Sends seven PvP events. tslpvp is computed by GetMinutesSinceLastPVPGame at the moment
        /// of the call, so its value depends on when this method runs.
        /// </summary>
        public void SendPVPCombatDataGoogle(Player playerinstance)
        {
            //mercy
            MetricsPair mercy = new MetricsPair("mercy", playerinstance.stats.MercyShownToOtherPlayers_AllPlayers);
            SendGoogleEvent("PvP Data", "Combat Data", mercy);
            //mercyf
            MetricsPair mercyf = new MetricsPair("mercyf", playerinstance.stats.MercyShownToFriends);
            SendGoogleEvent("PvP Data", "Combat Data", mercyf);
            //smash
            MetricsPair smash = new MetricsPair("smash", playerinstance.stats.SmashesToToOtherPlayers_AllPlayers);
            SendGoogleEvent("PvP Data", "Combat Data", smash);
            //smashf
            MetricsPair smashf = new MetricsPair("smashf", playerinstance.stats.SmashesToFriends);
            SendGoogleEvent("PvP Data", "Combat Data", smashf);
            //pvpn_s
            MetricsPair pvpn_s = new MetricsPair("pvpn_s", playerinstance.stats.TotalNemeseisSwitched);
            SendGoogleEvent("PvP Data", "Combat Data", pvpn_s);
            //pvpb
            MetricsPair pvpb = new MetricsPair("pvpb", playerinstance.stats.PVPBattlesTotal);
            SendGoogleEvent("PvP Data", "Combat Data", pvpb);
            //tslpvp
            MetricsPair tslpvp = new MetricsPair("tslpvp", playerinstance.stats.GetMinutesSinceLastPVPGame());
            SendGoogleEvent("PvP Data", "Combat Data", tslpvp);
        }

        /// <summary>
        /// Reads PotionCount entries 0 to 3, so PotionCount needs at least four entries. Each level
        /// sends the held count and then its matching consumed counter, for eight events in all.
        /// </summary>
        public void SendPotionDataGoogle(Player playerinstance)
        {
            //Make Data:            
            //pot_0
            MetricsPair pot_0 = new MetricsPair("pot_0", playerinstance.inventory.potions.PotionCount[0]);
            SendGoogleEvent("Potion Stats", "Potion Data Package", pot_0);
            //pot_c_0
            MetricsPair pot_c_0 = new MetricsPair("pot_c_0", playerinstance.stats.PotionsConsumedLvl0);
            SendGoogleEvent("Potion Stats", "Potion Data Package", pot_c_0);
            //pot_1
            MetricsPair pot_1 = new MetricsPair("pot_1", playerinstance.inventory.potions.PotionCount[1]);
            SendGoogleEvent("Potion Stats", "Potion Data Package", pot_1);
            //pot_c_1
            MetricsPair pot_c_1 = new MetricsPair("pot_c_1", playerinstance.stats.PotionsConsumedLvl1);
            SendGoogleEvent("Potion Stats", "Potion Data Package", pot_c_1);
            //pot_2
            MetricsPair pot_2 = new MetricsPair("pot_2", playerinstance.inventory.potions.PotionCount[2]);
            SendGoogleEvent("Potion Stats", "Potion Data Package", pot_2);
            //pot_c_2
            MetricsPair pot_c_2 = new MetricsPair("pot_c_2", playerinstance.stats.PotionsConsumedLvl2);
            SendGoogleEvent("Potion Stats", "Potion Data Package", pot_c_2);
            //pot_3
            MetricsPair pot_3 = new MetricsPair("pot_3", playerinstance.inventory.potions.PotionCount[3]);
            SendGoogleEvent("Potion Stats", "Potion Data Package", pot_3);
            //pot_c_3
            MetricsPair pot_c_3 = new MetricsPair("pot_c_3", playerinstance.stats.PotionsConsumedLvl3);
            SendGoogleEvent("Potion Stats", "Potion Data Package", pot_c_3);

        }

        /// <summary>
        /// Forwards all thirteen arguments, in the same order and with the same defaults, to
        /// SendGooglePurchase.
        /// </summary>
        public void TransactionMade(string ID, string ItemName, string LocationOfPurchase, int Revenue, string PromotionID = "", string PromotionName = "", string Brand = "", string Variant = "", int price = 0, string Coupon = "", int Quantity = 0, int Tax = 0, int Shipping = 0)
        {
            //Send Google transaction
            SendGooglePurchase(ID, ItemName, LocationOfPurchase, Revenue, PromotionID, PromotionName, Brand, Variant, price, Coupon, Quantity, Tax, Shipping);
        }

       
    }
}
