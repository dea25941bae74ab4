/*
 * Tracks a siege tower's four upgrade tracks for one player: troop capacity, hero quarters,
 * training room and bar speed. Each track has a purchased count and a sub-upgrade counter. The
 * Give and DoTraining methods advance a track's sub-counter, and once it reaches the level count
 * from SiegeTowerCosts they call the matching Add method. That method raises the purchased count,
 * reports analytics events and refreshes a checksum. Every Add first checks the four counts
 * against that checksum and zeroes them all if it no longer matches. Counts, checksum and
 * sub-counters are written and read in fixed order, and the deploy limits come from the troop and
 * hero counts.
 */
using FendeMex.Economy;

namespace FendeMex
{
    class SirgeTowerStatus
    {
        /// <summary>
        /// Purchased counts per track. Each is raised only by its Add method, one at a time, and
        /// all four go back to zero together when the checksum check fails.
        /// </summary>
        int TroopCapacityUpgradePurchased;
        int HeroQuartersUpgradePurchased;
        int TrainingRoomUpgradePurchased;
        int AttackStratgists_BarSpeedUpgradePurchased;
        /// <summary>
        /// Used only for the base troop and hero numbers; the per-type limits and level counts come
        /// from SiegeTowerCosts' static methods instead.
        /// </summary>
        SiegeTowerCosts siegetowercosts;
        public SirgeTowerStatus()
        {
            siegetowercosts = new SiegeTowerCosts();

        }
        #region get sege tower status
        public int GetTroopCapacityUpgradePurchased()
        {
            return TroopCapacityUpgradePurchased;
        }
        public int GetHeroQuartersUpgradePurchased()
        {
            return HeroQuartersUpgradePurchased;
        }
        public int getTrainingRoomUpgradePurchased()
        {
            return TrainingRoomUpgradePurchased;
        }

        public int GetAttackStratgists_BarSpeedUpgradePurchased()
        {
            return AttackStratgists_BarSpeedUpgradePurchased;
        }
        #endregion

        #region go subupgrade status




        /// <summary>
        /// Advances the training-room track by one sub-level and turns enough sub-levels into a
        /// full upgrade that raises one troop stat. Nothing advances once the purchased count
        /// reaches the type's maximum, but the player is still saved on every call.
        /// </summary>
        public void DoTraining(Player player)
        {
            int max=0;
            max=SiegeTowerCosts.GetMaxUpgradesOfThisType(FendeMex.LandBattles.LevlledButtons.LevellButtonType.SiegeTower_TrainTroops);
            if (TrainingRoomUpgradePurchased < max)
            {
                // Sub-levels needed for the next full upgrade, which can depend on the player.
                // With 3 needed, calls one and two move the sub-counter to 1 and 2, and call three
                // moves it to 3 and triggers the upgrade. With 0 or less needed, the counter stays
                // put and the first call upgrades at once.
                int max2= SiegeTowerCosts.GetNumberOfLevelsForThisPurchase(FendeMex.LandBattles.LevlledButtons.LevellButtonType.SiegeTower_TrainTroops, player);
                if (TrainingRoom_SubUpgradesPurchased < max2)
                {
                    TrainingRoom_SubUpgradesPurchased++;
                }
                if (TrainingRoom_SubUpgradesPurchased >= max2)
                {
                    // The sub-counter is cleared before the Add call, so it restarts at zero even
                    // when the checksum check fails and no upgrade is granted.
                    TrainingRoom_SubUpgradesPurchased = 0;
                    if (AddTrainingRoomUpgradePurchased())
                    {
                        // The stat cycles with each training upgrade, using the count after its
                        // increment. Upgrade 1 gives (1-1)%3=0, attack; upgrade 2 gives evade;
                        // upgrade 3 gives critical; upgrade 4 gives 0 and starts over at attack.
                        int x = (TrainingRoomUpgradePurchased - 1) % 3;
                        switch (x)
                        {
                            case (0): //att
                                // With the flag on, the stat rises by TroopStatsUpgrade on
                                // BasicUnitStrength; with it off, the matching component of
                                // BaseUnitStrength_crit_dam_eva_DEPRICATED_Gone rises by 0.5.
                                if (FlagSettings.UseNewRoundingForAttackUnits)
                                {
                                    player.playerarmy.BasicUnitStrength.AttackDmg+=TroopStatsUpgrade;
                                }
                                else
                                {
                                    player.playerarmy.BaseUnitStrength_crit_dam_eva_DEPRICATED_Gone.Y += 0.5f;
                                }
                                break;
                            case (1): //def
                                if (FlagSettings.UseNewRoundingForAttackUnits)
                                {
                                    player.playerarmy.BasicUnitStrength.Evade += TroopStatsUpgrade;
                                }
                                else
                                {
                                    player.playerarmy.BaseUnitStrength_crit_dam_eva_DEPRICATED_Gone.Z += 0.5f;
                                }
                                break;
                            case (2): //crit
                                if (FlagSettings.UseNewRoundingForAttackUnits)
                                {
                                    player.playerarmy.BasicUnitStrength.Critical += TroopStatsUpgrade;
                                }
                                else
                                {
                                    player.playerarmy.BaseUnitStrength_crit_dam_eva_DEPRICATED_Gone.X += 0.5f;
                                }
                                break;
                        }

                    }
                }
            }
            // Saved even when nothing changed, such as when the track is already at its maximum.
            player.SaveThisPlayer(false, false);
        }


        /// <summary>
        /// Step added to attack, evade or critical per training upgrade when
        /// UseNewRoundingForAttackUnits is set; it is static, so every instance shares it.
        /// </summary>
        internal static int TroopStatsUpgrade = 2;

        /// <summary>
        /// Same sub-level flow as DoTraining for hero quarters, with no stat change. The Add result
        /// is not checked, so a failed checksum still clears the sub-counter and leaves every count
        /// at zero.
        /// </summary>
        public void GiveHero(Player player)
        {
            int max = 0;
            max = SiegeTowerCosts.GetMaxUpgradesOfThisType(FendeMex.LandBattles.LevlledButtons.LevellButtonType.SiegeTower_MoreHeroes);
            if (HeroQuartersUpgradePurchased < max)
            {
                int max2 = SiegeTowerCosts.GetNumberOfLevelsForThisPurchase(FendeMex.LandBattles.LevlledButtons.LevellButtonType.SiegeTower_MoreHeroes, player);
                if (HeroQuarters_SubUpgradesPurchased < max2)
                {
                    HeroQuarters_SubUpgradesPurchased++;
                }
                if (HeroQuarters_SubUpgradesPurchased >= max2)
                {
                    HeroQuarters_SubUpgradesPurchased = 0;
                    AddHeroQuartersUpgradePurchased();
                }
            }
            player.SaveThisPlayer(false, false);
        }
        /// <summary>
        /// Same sub-level flow for troop capacity, whose purchased count feeds
        /// GetNumberOfTroopsThatCanBeDeployed.
        /// </summary>
        public void GiveRecruitTroopCapacityUpgrade(Player player)
        {
            int max = 0;
            max = SiegeTowerCosts.GetMaxUpgradesOfThisType(FendeMex.LandBattles.LevlledButtons.LevellButtonType.SiegeTower_MoreRecruits);
            if (TroopCapacityUpgradePurchased < max)
            {
                int max2 = SiegeTowerCosts.GetNumberOfLevelsForThisPurchase(FendeMex.LandBattles.LevlledButtons.LevellButtonType.SiegeTower_MoreRecruits, player);
                if (TroopCapacity_SubUpgradesPurchased < max2)
                {
                    TroopCapacity_SubUpgradesPurchased++;
                }
                if (TroopCapacity_SubUpgradesPurchased >= max2)
                {
                    TroopCapacity_SubUpgradesPurchased = 0;
                    AddTroopCapacityUpgradePurchased();
                }
            }
            player.SaveThisPlayer(false, false);
        }
        /// <summary>
        /// Same sub-level flow for the bar speed track, ending in
        /// AddAttackStratgists_BarSpeedUpgradePurchased.
        /// </summary>
        public void GiveStartesictUpgrade(Player player)
        {
            int max = 0;
            max = SiegeTowerCosts.GetMaxUpgradesOfThisType(FendeMex.LandBattles.LevlledButtons.LevellButtonType.SiegeTower_MoreBarSpeed);
            if (AttackStratgists_BarSpeedUpgradePurchased < max)
            {
                int max2 = SiegeTowerCosts.GetNumberOfLevelsForThisPurchase(FendeMex.LandBattles.LevlledButtons.LevellButtonType.SiegeTower_MoreBarSpeed, player);
                if (AttackStratgists_SubUpgradesPurchased < max2)
                {
                    AttackStratgists_SubUpgradesPurchased++;
                }
                if (AttackStratgists_SubUpgradesPurchased >= max2)
                {
                    AttackStratgists_SubUpgradesPurchased = 0;
                    AddAttackStratgists_BarSpeedUpgradePurchased();
                }
            }
            player.SaveThisPlayer(false, false);
        }   
        #endregion











        /// <summary>
        /// Raises the troop capacity count by one if the checksum still matches; otherwise it
        /// zeroes all four counts and returns false. The one-time event fires only on the first
        /// purchase, while the count is still zero, and the count event fires on each purchase.
        /// SetCheck runs after the increment so the next check includes it.
        /// </summary>
        public bool AddTroopCapacityUpgradePurchased()
        {
            bool checkUG = CheckUG();
            if (checkUG)
            {
                if (TroopCapacityUpgradePurchased == 0)
                {
                    Annalytics.gpgs.Gpgs_SiegeTower.eventSiegetowerHasPurchasedATroopCapacityUpgrade();
                }
                TroopCapacityUpgradePurchased++;
                Annalytics.gpgs.Gpgs_SiegeTower.eventSiegetowerTroopCapacityUpgradesPurchased();
                SetCheck();
                return true;
            }
            else
            {
                reset();
                return false;
            }
        }
        /// <summary>
        /// Hero quarters counterpart of AddTroopCapacityUpgradePurchased, with its own analytics
        /// events and the same reset on a checksum mismatch.
        /// </summary>
        public bool AddHeroQuartersUpgradePurchased()
        {
            bool checkUG = CheckUG();
            if (checkUG)
            {
                if (HeroQuartersUpgradePurchased == 0)
                {
                    Annalytics.gpgs.Gpgs_SiegeTower.eventSiegetowerHasPurchasedAHeroCapacityUpgrade();
                }
                HeroQuartersUpgradePurchased++;
                Annalytics.gpgs.Gpgs_SiegeTower.eventSiegetowerHeroCapacityUpgradesPurchased();
                SetCheck();
                return true;
            }
            else
            {
                reset();
                return false;
            }
        }
        /// <summary>
        /// Training room counterpart; DoTraining applies a stat only when this returns true.
        /// </summary>
        public bool AddTrainingRoomUpgradePurchased()
        {
            bool checkUG = CheckUG();
            if (checkUG)
            {
                if (TrainingRoomUpgradePurchased == 0)
                {
                    Annalytics.gpgs.Gpgs_SiegeTower.eventSiegetowerHasPurchasedOneTrainingUpgrade();
                }
                TrainingRoomUpgradePurchased++;
                Annalytics.gpgs.Gpgs_SiegeTower.eventSiegetowerTrainingUpgradesPurchased();
                SetCheck();
                return true;
            }
            else
            {
                reset();
                return false;
            }
        }
        /// <summary>
        /// Bar speed counterpart of the other Add methods.
        /// </summary>
        public bool AddAttackStratgists_BarSpeedUpgradePurchased()
        {
            bool checkUG = CheckUG();
            if (checkUG)
            {
                if (AttackStratgists_BarSpeedUpgradePurchased == 0)
                {
                    Annalytics.gpgs.Gpgs_SiegeTower.eventSiegetowerHasPurchasedABarspeedUpgrade();
                }
                AttackStratgists_BarSpeedUpgradePurchased++;
                Annalytics.gpgs.Gpgs_SiegeTower.eventSiegetowerBarspeedUpgradesPurchased();
                SetCheck();
                return true;
            }
            else
            {
                reset();
                return false;
            }       
        }
        /// <summary>
        /// Clears the four purchased counts and resyncs the checksum to match, so the next check
        /// passes; the four sub-upgrade counters are left as they are.
        /// </summary>
        void reset()
        {
            TroopCapacityUpgradePurchased = 0;
            HeroQuartersUpgradePurchased = 0;
            TrainingRoomUpgradePurchased = 0;
            AttackStratgists_BarSpeedUpgradePurchased = 0;
            SetCheck();
        }
        /// <summary>
        /// Checksum over the purchased counts, saved and loaded with them. Zero matches a fresh
        /// instance, where every count is zero.
        /// </summary>
        int Cheque=0;
        /// <summary>
        /// True when the current counts still give the stored checksum. Bar speed and hero quarters
        /// appear twice in the sum: troop 1, hero 2, training 3 and bar speed 1 give 1+2+3+1+1+2 =
        /// 10.
        /// </summary>
        bool CheckUG()
        {
            if (TroopCapacityUpgradePurchased + HeroQuartersUpgradePurchased + TrainingRoomUpgradePurchased + AttackStratgists_BarSpeedUpgradePurchased + AttackStratgists_BarSpeedUpgradePurchased + HeroQuartersUpgradePurchased == Cheque)
            {
                return true;
            }
            else
                return false;

        }
        /// <summary>
        /// Stores the same sum that CheckUG compares against. It must run after any change to the
        /// counts, or the next Add will see a mismatch and reset everything.
        /// </summary>
        void SetCheck()
        {
            Cheque = TroopCapacityUpgradePurchased + HeroQuartersUpgradePurchased + TrainingRoomUpgradePurchased + AttackStratgists_BarSpeedUpgradePurchased + AttackStratgists_BarSpeedUpgradePurchased + HeroQuartersUpgradePurchased;
        }
        /// <summary>
        /// how many troops can this player deply based on fortress research and upgrades
        /// </summary>
        /// <returns></returns>
        public int GetNumberOfTroopsThatCanBeDeployed()
        {
            // Negates the base value from SiegeTowerCosts and adds one per troop capacity upgrade:
            // a base of -4 with 2 upgrades gives 4+2 = 6.
            return siegetowercosts.getBaseTroops() * -1 + TroopCapacityUpgradePurchased;
        }


        /// <summary>
        /// how many heroes  this player deply based on fortress research and upgrades
        /// </summary>
        /// <returns></returns>
        public int GetNumberOfHeroesThatCanBeDeployed()
        {
            // Same form as the troop limit, using the hero quarters count through its getter.
            return siegetowercosts.getBaseHeroes() * -1 + GetHeroQuartersUpgradePurchased();
        }


        #region file functions
        /// <summary>
        /// Writes the four counts and then the checksum; LoadSiegeTowerStatus must read them in
        /// this same order.
        /// </summary>
        public void SaveSiegeTowerStatus(SEngine.Writer writer)
        {
            writer.WriteInt("o", TroopCapacityUpgradePurchased);
            writer.WriteInt("o", HeroQuartersUpgradePurchased);
            writer.WriteInt("o", TrainingRoomUpgradePurchased);
            writer.WriteInt("o", AttackStratgists_BarSpeedUpgradePurchased);
            writer.WriteInt("o", Cheque);
        }
        /// <summary>
        /// Restores counts and checksum exactly as saved. If they no longer agree, the next Add
        /// call resets all four counts.
        /// </summary>
        public void LoadSiegeTowerStatus(SEngine.Reader reader)
        {
            reader.ReadInt("o", ref TroopCapacityUpgradePurchased);
            reader.ReadInt("o", ref HeroQuartersUpgradePurchased);
            reader.ReadInt("o", ref TrainingRoomUpgradePurchased);
            reader.ReadInt("o", ref AttackStratgists_BarSpeedUpgradePurchased);
            reader.ReadInt("o", ref Cheque);
        }

        /// <summary>
        /// Sub-levels bought toward the next full upgrade of each track, stored by SaveV15 and
        /// LoadV15 apart from the counts. Each is set back to zero whenever it reaches its track's
        /// required level count.
        /// </summary>
        public int TroopCapacity_SubUpgradesPurchased;
        public int HeroQuarters_SubUpgradesPurchased;
        public int TrainingRoom_SubUpgradesPurchased;
        public int AttackStratgists_SubUpgradesPurchased;

        /// <summary>
        /// Writes the four sub-counters in the order LoadV15 reads them back.
        /// </summary>
        public void SaveV15(SEngine.Writer writer)
        {
            writer.WriteInt("o", TroopCapacity_SubUpgradesPurchased);
            writer.WriteInt("o", HeroQuarters_SubUpgradesPurchased);
            writer.WriteInt("o", TrainingRoom_SubUpgradesPurchased);
            writer.WriteInt("o", AttackStratgists_SubUpgradesPurchased);
        }
        public void LoadV15(SEngine.Reader reader)
        {
            reader.ReadInt("o", ref TroopCapacity_SubUpgradesPurchased);
            reader.ReadInt("o", ref HeroQuarters_SubUpgradesPurchased);
            reader.ReadInt("o", ref TrainingRoom_SubUpgradesPurchased);
            reader.ReadInt("o", ref AttackStratgists_SubUpgradesPurchased);
        }
        #endregion




    }
}
