/*
 * Holds one player's resources: a spendable loot list, a second InvisibleLootlist filled by gacha
 * purchases and ghost-bank upgrades, potions, weapons, and two counters (hack silver and hero
 * souls), each kept in a NumberObfiscatorV1 that reports through a ref bool whether its stored
 * value checked out. Earning goes through GiveLootToPlayer and its wrappers, which add to the loot
 * list, mark the PvP ticket system to upload inventory and report to Gpgs analytics. Spending
 * subtracts from the loot list and then trims InvisibleLootlist through SpendInvisible. A failed
 * counter check resets that counter to zero. Saving is split into paired methods (old, V18, 30,
 * 33), and each Load must read back in the order its Save wrote.
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Objects;
using FendeMex.Annalytics;
using FendeMex.Annalytics.gpgs;
using FendeMex.Economy;
using FendeMex.LandBattles.LevlledButtons;
using FendeMex.LootUsage;
using FendeMex.Network;
using FendeMex.Network.CloudSave;
using FendeMex.Pets.InGame;
using FendeMex.TownMenu.LootVault.LootLayout;


namespace FendeMex
{
    class PlayerInventory
    {
        /// <summary>
        /// Static, so it is shared by every inventory. It is raised when a hack silver check fails
        /// in Spc, Gipc(true) or LoadPlayerInventory, and nothing in this class clears it.
        /// </summary>
        internal static bool PlayerPremiumCurrencyHasBeenCompromised;

        /// <summary>
        /// Spendable resources. LoadPlayerInventory replaces it with a fresh list before reading.
        /// </summary>
        LootUsage.LootList lootlist;
       
        public Potions  potions;

      
        /// <summary>
        /// Per-type amounts added by AddLootFromPremiumGacha and reset by
        /// TryToPurchaseNextGhostBackUpgrade. SpendInvisible lowers them whenever matching loot is
        /// spent.
        /// </summary>
        public LootUsage.LootList InvisibleLootlist;

        /// <summary>
        /// Cached hack silver, refreshed from nb on every validated read. HackSilver_NoObf is a
        /// plain running total that moves with every grant and spend and is saved, but no decision
        /// here reads it.
        /// </summary>
        int hcks;
        int HackSilver_NoObf;
        /// <summary>
        /// Source of truth for hack silver: GetvallidateValue returns the value and sets its ref
        /// bool to false when the stored value fails its check.
        /// </summary>
        NumberObfiscatorV1 nb;

        public WeaponsInventory weaponsInventory;
   
       
        /// <summary>
        /// how full is the gold bank is measured by a Gcount
        /// </summary>
        public GCount CurrentGhostBankCaps;
        /// <summary>
        /// Same arrangement for hero souls; herosouls is the cached copy of hs.
        /// </summary>
        NumberObfiscatorV1 hs;
        int herosouls; // not saved

        /// <summary>
        /// Opponents get no starting grants. The two flags are checked independently, so with
        /// BlockStartingInventory false and GivePlayerStuffAtStartOfGame true the loot is added
        /// twice (Gold 4, Rope 2, Nails 6, Cloth 2, Wood 6) while analytics report a single set.
        /// </summary>
        public PlayerInventory(bool IsOpponent=false)
        {
            InvisibleLootlist = new LootList(true);
            this.potions = new Potions();
            this.weaponsInventory = new WeaponsInventory();
           

            this.lootlist = new LootList(true);

            nb = new NumberObfiscatorV1(Game1.Rnd);

            if (IsOpponent == false)
            {
                if (FlagSettings.BlockStartingInventory == false)
                {

                    this.lootlist.AddLootEntry(LootType.Gold, 2);
                    this.lootlist.AddLootEntry(LootType.Rope, 1);
                    this.lootlist.AddLootEntry(LootType.Nails, 3);
                    this.lootlist.AddLootEntry(LootType.Cloth, 1);
                    this.lootlist.AddLootEntry(LootType.Wood, 3);

                }
                if (FlagSettings.GivePlayerStuffAtStartOfGame == true)
                {
                    this.lootlist.AddLootEntry(LootType.Gold, 2);
                    this.lootlist.AddLootEntry(LootType.Rope, 1);
                    this.lootlist.AddLootEntry(LootType.Nails, 3);
                    this.lootlist.AddLootEntry(LootType.Cloth, 1);
                    this.lootlist.AddLootEntry(LootType.Wood, 3);

                    //report it, one time for everything

                    Gpgs_SoftCurrency.EarnedSoftCurrency(LootType.Gold, 2, PCSource.StartOfGame);
                    Gpgs_SoftCurrency.EarnedSoftCurrency(LootType.Rope, 1, PCSource.StartOfGame);
                    Gpgs_SoftCurrency.EarnedSoftCurrency(LootType.Nails, 3, PCSource.StartOfGame);
                    Gpgs_SoftCurrency.EarnedSoftCurrency(LootType.Cloth, 1, PCSource.StartOfGame);
                    Gpgs_SoftCurrency.EarnedSoftCurrency(LootType.Wood, 3, PCSource.StartOfGame);


                    // Next(0, 32) yields 0 to 31 because the upper bound is exclusive.
                    this.weaponsInventory.PreGiveWeaponFromGacha(Game1.Rnd.Next(0, 32)); //32
                    this.weaponsInventory.PreGiveWeaponFromGacha(Game1.Rnd.Next(0, 32)); //32
                    this.weaponsInventory.PreGiveWeaponFromGacha(Game1.Rnd.Next(0, 32));
                    this.weaponsInventory.PreGiveWeaponFromGacha(Game1.Rnd.Next(0, 32));
                    this.weaponsInventory.PreGiveWeaponFromGacha(1); // helmet
                    this.weaponsInventory.PreGiveWeaponFromGacha(1); // helmet
                }
            }
            this.CurrentGhostBankCaps = new GCount();



            this.hs = new NumberObfiscatorV1(Game1.Rnd);
            this.herosouls = 0;
        }

        /// <summary>
        /// The subtraction result is ignored, and the spend is reported to analytics either way.
        /// </summary>
        public void SpendGoldToLevelUpHero_ChinnyCallMightNotBeUsed(int GoldToSpend)
        {
            this.lootlist.SubtractLootEntry(LootType.Gold, GoldToSpend, false);
            Gpgs_SoftCurrency.SpentSoftCurrency(LootType.Gold, GoldToSpend, LocationOfSpend.AscendHero);
        }

        /// <summary>
        /// A negative count is flipped, so -5 and 5 both remove up to five pieces. The value
        /// SubtractAsMuchAsPoissible returns, not the requested count, is what gets reported.
        /// </summary>
        public void NemesisBattleOver(LootType loottype, int NumberOfThings)
        {
            if (NumberOfThings < 0)
            {
                NumberOfThings = NumberOfThings * -1;
            }
            NumberOfThings = this.lootlist.SubtractAsMuchAsPoissible(loottype, NumberOfThings);
            Gpgs_SoftCurrency.SpentSoftCurrency(loottype, NumberOfThings, LocationOfSpend.PVPLoss);
        }

        /// <summary>
        /// Cost comes from SiegeTowerCosts for the next level. Analytics run only when the whole
        /// list was subtracted. Unlike SpendLoot, this leaves InvisibleLootlist and the upload flag
        /// untouched.
        /// </summary>
        public bool TryToBuySiegeTowerUpgrade(Player player, LevellButtonType TypeofUpgrade, bool UsedHackSilverToBuy)
        {
            LootList COSTLIST = SiegeTowerCosts.GetNextSiegeTowerCost(TypeofUpgrade, player);

            bool ableToSpend = false;
            //try to unlock upgrade using a specific upgrade
            ableToSpend = this.lootlist.SubtractThisLootList(COSTLIST);
            if (ableToSpend)
            {

                Gpgs_SoftCurrency.SpentSoftCurrency(COSTLIST, LevelButtonData.GetLevellButtonTypeToLocationOfSpend(TypeofUpgrade));

            }



            return ableToSpend;
        }

        /// <summary>
        /// Works per loot type: shortfall is the cost minus what the player holds, and only
        /// positive shortfalls enter the result. Example: cost 10 wood with 4 held gives a debt of
        /// 6, while 12 held adds nothing. An empty result means everything is affordable.
        /// </summary>
        public LootList GetLootListForHowMuchThePlayerCannotAfford(LootList Costlootlist)
        {
            LootList newlootlist = new LootList(false);
            LootList DebtList = new LootList(true);


            // The loop walks this merged copy rather than Costlootlist itself.
            newlootlist.MergeList(Costlootlist);


            for (int i = 0; i < newlootlist.lootentries.Count; i++)
            {
                int PlayerCurrentHas = this.lootlist.GetItemCount(newlootlist.lootentries[i].loottype);
                int newValue = newlootlist.lootentries[i].GetPieceCount() - PlayerCurrentHas;
                if (newValue > 0)
                {
                    DebtList.AddLootEntry(newlootlist.lootentries[i].loottype,newValue);
                }
                else
                {
                    newValue = 0;
                }
            }

            return DebtList;
        }
        

        public bool CanPlayerAffordThs(LootList Costlootlist)
        {
            return LootList.CanThisLootListBeAfforded(Costlootlist, this.lootlist);
        }
        public int GetItemCount(LootType loottype)
        {
            return this.lootlist.GetItemCount( loottype);
        }


        public void AddInventoryForOpponentDebugOpponentCreation(LootType loottype, int Count)
        {
            this.lootlist.AddLootEntry(loottype, Count);
        }

     

        /// <summary>
        /// Each per-type ref is overwritten, but TotalBoxes is added onto whatever the caller
        /// passed in, so it should start at zero. Types other than wood, nails, cloth and rope
        /// (gold, for example) are ignored, and a type with several entries keeps only the last
        /// entry's box count while TotalBoxes adds them all.
        /// </summary>
        public void GetBoxesCountForLootLayoutController(ref int TotalBoxes, ref int NumberOfWoodBoxes, ref int NumberOfNailBoxes, ref int NumberOfClothBoxes, ref int NumberOfRopeBoxes)
        {

            for (int i = 0; i < this.lootlist.lootentries.Count; i++)
            {
                if (this.lootlist.lootentries[i].loottype == LootType.Wood)
                {
                    NumberOfWoodBoxes = LootLayoutCounter.GetBoxCountFromValue(this.lootlist.lootentries[i].GetPieceCount());
                    TotalBoxes = TotalBoxes + NumberOfWoodBoxes;
                }
                else
                {

                    if (this.lootlist.lootentries[i].loottype == LootType.Nails)
                    {
                        NumberOfNailBoxes = LootLayoutCounter.GetBoxCountFromValue(this.lootlist.lootentries[i].GetPieceCount());
                        TotalBoxes = TotalBoxes + NumberOfNailBoxes;
                    }
                    else
                    {

                        if (this.lootlist.lootentries[i].loottype == LootType.Cloth)
                        {
                            NumberOfClothBoxes = LootLayoutCounter.GetBoxCountFromValue(this.lootlist.lootentries[i].GetPieceCount());
                            TotalBoxes = TotalBoxes + NumberOfClothBoxes;
                        }
                        else
                        {

                            if (this.lootlist.lootentries[i].loottype == LootType.Rope)
                            {
                                NumberOfRopeBoxes = LootLayoutCounter.GetBoxCountFromValue(this.lootlist.lootentries[i].GetPieceCount());
                                TotalBoxes = TotalBoxes + NumberOfRopeBoxes;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// gipc= get increase player currenty, referring to hackSilver
        /// </summary>
        /// <param name="NewHSGiven"></param>
        /// <param name="pcsource"></param>
        public void Gipc(int NewHSGiven, PCSource pcsource)
        {
            // For these sources a cloud save is forced.
            if ((pcsource == PCSource.FTBP) ||
                       (pcsource == PCSource.t05_hard) ||
                       (pcsource == PCSource.t10_hard) ||
                       (pcsource == PCSource.t20_hard) ||
                       (pcsource == PCSource.t50_hard) ||
                       (pcsource == PCSource.t60_hard))
            {
                CloudSaveNetworkManager.ForceCloudSave = true;
            }
            // The plain total and the cache grow before nb does; the branch below then decides
            // what hcks ends up holding.
            HackSilver_NoObf = HackSilver_NoObf + NewHSGiven;
            SocialRequestManager.BlockSaveWhileGhosting = false; //is the game allowed to save

            hcks = hcks + NewHSGiven;
            bool text = false;
            // On success the grant is reported and hcks is resynced from nb. On failure HSFail is
            // reported and hcks is zeroed, but unlike Spc this neither resets nb nor raises the
            // compromised flag.
            text = nb.AddOrRemoveValue(NewHSGiven);

            if (text)
            {
                Gpgs_Economy.EarnedHackSilverExcludingTutorial(NewHSGiven, pcsource);
                this.hcks = nb.GetvallidateValue(ref text);
            }
            else
            {
                Gpgs_Economy.HSFail(NewHSGiven);
                this.hcks = 0;
            }

        }




        /// <summary>
        /// Spend Hack Silver
        /// </summary>
        /// <param name="MoneySpend"></param>
        /// <param name="loc"></param>
        public bool Spc(int MoneySpend,PcLoc loc)
        {

            SocialRequestManager.BlockSaveWhileGhosting = false; //is the game allowed to save

            bool successfuladd = false; // if the spending was legit

            bool text = false; //wether or not the data was at risk
            this.hcks = nb.GetvallidateValue(ref text); //get vallidated value from the data scheme

            //get player hacksilver, did we get exposed while getting the data
            if (text == false)
            {

                this.hcks = 0;
                PlayerInventory.PlayerPremiumCurrencyHasBeenCompromised = true;
                nb.ForceSetNewValue(Game1.Rnd, 0);
            }
            else
            {
                //if we had enough hack silver and that would not put us into debt
                if (MoneySpend <= this.hcks)
                {
                    nb.AddOrRemoveValue(-MoneySpend);
                    this.hcks = this.hcks - MoneySpend;

                    HackSilver_NoObf = HackSilver_NoObf - MoneySpend;

                    
                    successfuladd = true;
                    Gpgs_Economy.TotalHackSilverSpent_ExcludingTutorial(MoneySpend, loc);

                    AnalyticsHelper.LogHacksilverSpend(loc.ToString(), MoneySpend.ToString());

                }

            }
            //returns succussful spend
            return successfuladd;
        }

        /// <summary>
        /// Gets your HackSilver
        /// </summary>
        /// <returns></returns>
        public int Gipc(bool VallidateValue=false)
        {
            if (VallidateValue == false)
            {
                return this.hcks;
            }
            else
            {
                bool safe = false;
                this.hcks = this.nb.GetvallidateValue(ref safe);


                if (safe == false)
                {
                    this.hcks = 0;
                    PlayerInventory.PlayerPremiumCurrencyHasBeenCompromised = true;

                    nb.ForceSetNewValue(Game1.Rnd, 0);

                }
                return this.hcks;
            }

        
        }



        /// <summary>
        /// Cost and new base cap come from GhostBankCosts. SpendLoot runs first and has already
        /// trimmed InvisibleLootlist, so InvisibleLootBefore is read after that trim. Nothing
        /// changes when the player cannot pay.
        /// </summary>
        public bool TryToPurchaseNextGhostBackUpgrade(LootType loottypetoupgrade, Player player)
        {

            bool boughtit = false;
            int BaseCount = 0;

            GhostBankCosts ghostbankcosts = new GhostBankCosts();

             
            int CostOfPurchase = ghostbankcosts.GetGhostVaultCost(loottypetoupgrade,player,out BaseCount);


            if (SpendLoot(loottypetoupgrade, CostOfPurchase, player.pvp_ticketsystem, LocationOfSpend.GhostVault))
            {
                boughtit = true;
                int CapCountBefore = this.CurrentGhostBankCaps.GetCount(loottypetoupgrade, false);
                int InvisibleLootBefore = this.InvisibleLootlist.GetItemCount(loottypetoupgrade);


                // Amount held above the old cap, floored at zero. Example: cap 100 and invisible
                // 130 give 30.
                int GhostLootBeforeAndAfter = InvisibleLootBefore - CapCountBefore;

                if (GhostLootBeforeAndAfter < 0)
                {
                    GhostLootBeforeAndAfter = 0;
                }

                this.CurrentGhostBankCaps.SetNewBaseValue(loottypetoupgrade, BaseCount);

                // The new invisible amount is min(held, new base + excess). With base 200 and
                // excess 30, holding 180 gives 180 and holding 500 gives 230.
                int PlayerMoney = this.lootlist.GetItemCount(loottypetoupgrade);
                if (PlayerMoney < BaseCount + GhostLootBeforeAndAfter)
                {
                    // Subtracting the previous amount and then adding the target replaces the
                    // entry's value rather than accumulating.
                    this.InvisibleLootlist.SubtractLootEntry(loottypetoupgrade, InvisibleLootBefore, false);
                    this.InvisibleLootlist.AddLootEntry(loottypetoupgrade, PlayerMoney);

                }
                else
                {
                    this.InvisibleLootlist.SubtractLootEntry(loottypetoupgrade, InvisibleLootBefore, false);
                    this.InvisibleLootlist.AddLootEntry(loottypetoupgrade, BaseCount + GhostLootBeforeAndAfter);
                }

            }



            return boughtit;
        }

        /// <summary>
        /// Never spends resource only done on alchemist 
        /// </summary>
        /// <param name="loottpe"></param>
        /// <param name="Count"></param>
        public void AddLootToOpponent(LootType loottpe, int Count)
        {
            this.lootlist.AddLootEntry(loottpe, Count);

        }



        /// <summary>
        /// Each entry goes through GiveLootToPlayer, so any heroSoul entries become hero souls.
        /// </summary>
        public void AddLootFromAlchemist(LootList loot, PCSource pcsource, PVPTicketSystem pvpticketsystem)
        {
            for (int i = 0; i < loot.lootentries.Count; i++)
            {
                GiveLootToPlayer(loot.lootentries[i].loottype, loot.lootentries[i].GetPieceCount(), pvpticketsystem,pcsource);
                
            }
        }
        /// <summary>
        /// when opening up crates
        /// </summary>
        /// <param name="loottpe"></param>
        /// <param name="Count"></param>
        public void AddLootFromPremiumGacha(LootType loottpe, int Count, PVPTicketSystem pvpticketsystem , PCSource pcsource, PetInventory petinventory)
        {
            //if its really a pet
            if (loottpe == LootUsage.LootType.Pet)
            {
      

                petinventory.UnlockPet((PETTYPE)Count, true);
            }
            else
            {
                //if its normal loot
                this.GiveLootToPlayer(loottpe, Count, pvpticketsystem, pcsource);
                this.InvisibleLootlist.AddLootEntry(loottpe, Count); // we cant spend this, 
                LiveStats.PlayerHasEarnedOrUsedResources = true;
            }
        }

        public void AddLootFromMessage(LootType loottpe, int Count, PVPTicketSystem pvpticketsystem, PCSource source)
        {
            GiveLootToPlayer(loottpe, Count, pvpticketsystem, source);
            LiveStats.PlayerHasEarnedOrUsedResources = true;

        }
        public void GiveLootToPlayerFromRaid(LootType loottpe, int Count, PVPTicketSystem pvpticketsystem, PCSource source)
        {
            GiveLootToPlayer(loottpe, Count, pvpticketsystem, source);

        }

        /// <summary>
        /// Hero souls skip the loot list, the upload flag and analytics; every other type takes all
        /// three.
        /// </summary>
        public void GiveLootToPlayer(LootType loottpe, int Count, PVPTicketSystem pvpticketsystem, PCSource source)
        {
            if (loottpe == LootType.heroSoul)
            {
                GiveHeroSouls(Count);
            }
            else
            {
                this.lootlist.AddLootEntry(loottpe, Count);

                pvpticketsystem.SetUploadInventory();


                LiveStats.PlayerHasEarnedOrUsedResources = true;
                Gpgs_SoftCurrency.EarnedSoftCurrency(loottpe, Count, source);
            }
        }

        /// <summary>
        /// The upload flag and analytics fire even when the subtraction fails. InvisibleLootlist is
        /// trimmed only on success.
        /// </summary>
        public bool SpendLoot(LootType loottype, int NumberToSpend, PVPTicketSystem pvpticketsystem, LocationOfSpend locationOfSpend)
        {

            bool ableToSpend = this.lootlist.SubtractLootEntry(loottype, NumberToSpend, false);
            pvpticketsystem.SetUploadInventory();

            if (ableToSpend)
            {
                SpendInvisible(loottype, NumberToSpend);
            }
            Gpgs_SoftCurrency.SpentSoftCurrency(loottype, NumberToSpend, locationOfSpend);
            LiveStats.PlayerHasEarnedOrUsedResources = true;


            return ableToSpend;
        }

        /// <summary>
        /// Same pattern for a whole cost list: invisible amounts are trimmed entry by entry, and
        /// only if the full list was paid.
        /// </summary>
        public bool SpendLoot(LootList cost, PVPTicketSystem pvpticketsystem, LocationOfSpend locationOfSpend)
        {
            bool ableToSpend = this.lootlist.SubtractThisLootList(cost);
            pvpticketsystem.SetUploadInventory();

            if (ableToSpend)
            {
                for (int i = 0; i < cost.lootentries.Count; i++)
                {
                     SpendInvisible(cost.lootentries[i].loottype, cost.lootentries[i].GetPieceCount());
                }
                
            }
            Gpgs_SoftCurrency.SpentSoftCurrency(cost, locationOfSpend);
            LiveStats.PlayerHasEarnedOrUsedResources = true;


            return ableToSpend;
        }

        /// <summary>
        /// Every matching entry, not just the first, is lowered by min(its count, NumberToSpend).
        /// Example: 8 and spend 5 leaves 3; 3 and spend 5 leaves 0. An entry already at zero or
        /// below is raised back to zero, so -2 becomes 0.
        /// </summary>
        void SpendInvisible(LootType loottype, int NumberToSpend)
        {
            for (int i = 0; i < this.InvisibleLootlist.lootentries.Count; i++)
            {
                if (this.InvisibleLootlist.lootentries[i].loottype == loottype)
                {
                    int pieceCount = this.InvisibleLootlist.lootentries[i].GetPieceCount();
                    pieceCount = MathStuff.MinInt(pieceCount, NumberToSpend);

                    if (pieceCount > 0)
                    {
                        this.InvisibleLootlist.lootentries[i].AddPieceCount(-pieceCount);
                    }
                    else
                    {


                        pieceCount = this.InvisibleLootlist.lootentries[i].GetPieceCount();
                        if (pieceCount < 0)
                        {
                            this.InvisibleLootlist.lootentries[i].AddPieceCount(-pieceCount);
                        }
                    }

                }
            }

        }


        /// <summary>
        /// The balance is checked first. When it is short, nothing is subtracted and false comes
        /// back, though LiveStats is still marked. Once the check passes, the invisible trim and
        /// analytics run regardless of the subtraction result, and the upload flag is set only on
        /// success.
        /// </summary>
        public bool SpendGold(int GoldToSpend, PVPTicketSystem pvpticketsystem, LocationOfSpend locationOfSpend)
        {
            bool ableTospend = false;
       
            if (this.lootlist.GetItemCount(LootType.Gold) >= GoldToSpend)
            {
                ableTospend = this.lootlist.SubtractLootEntry(LootType.Gold, GoldToSpend, false);
                SpendInvisible(LootType.Gold, GoldToSpend);
                Gpgs_SoftCurrency.SpentSoftCurrency(LootType.Gold, GoldToSpend, locationOfSpend);

                if (ableTospend)
                {
                    pvpticketsystem.SetUploadInventory();
                }
            }
            LiveStats.PlayerHasEarnedOrUsedResources = true;

            return ableTospend;
        }

        //hero_souls
        public void GiveHeroSouls(int SoulsToGive)
        {
            bool safe = true;
            herosouls = this.hs.GetvallidateValue(ref safe);

            if (safe == true)
            {
                herosouls = herosouls + SoulsToGive;
                this.hs.SetNewValue(herosouls);
            }
     
        }
        /// <summary>
        /// QuickGet returns the cache without validating. Otherwise a failed check resets hs and
        /// the cache to zero.
        /// </summary>
        public int GetHeroSouls(bool QuickGet)
        {

            if (QuickGet == false)
            {
                bool safe = true;
                herosouls = this.hs.GetvallidateValue(ref safe);

                if (safe == false)
                {
                    this.hs.ForceSetNewValue(Game1.Rnd, 0);
                    herosouls = 0;
                }
            }
            return herosouls;
        }

        /// <summary>
        /// Spends only from a validated balance that covers the cost. A failed check resets to zero
        /// but, unlike Spc, raises no static flag.
        /// </summary>
        public bool SpendHeroSouls(int HeroSoulsToSpend)
        {
            bool canAfford = false;

            bool safe = true;
            int val = this.hs.GetvallidateValue(ref safe);

            if (safe == true)
            {
                herosouls = val;
                if (HeroSoulsToSpend <= val)
                {
                    this.hs.SetNewValue(val - HeroSoulsToSpend);
                    canAfford = true;

                    herosouls = herosouls - HeroSoulsToSpend;
                }
            }
            else
            {
                this.hs.ForceSetNewValue(Game1.Rnd, 0);
                herosouls = 0;
            }
       
            return canAfford;
          
        }

        //OLD SAVE THINGS
        public void SavePlayerInventory(Writer writer)
        {
            this.potions.SaveThesePotions(writer);

            this.weaponsInventory.SaveWeaponsInvetory(writer);



            this.lootlist.SaveThisLootList(writer);



            //hacksilver junk
            writer.WriteInt("k", this.HackSilver_NoObf);
            writer.WriteInt("k", this.hcks);


            this.nb.SaveObfiscator(writer);

        }

        /// <summary>
        /// Potions, loot list and nb are rebuilt, while weapons load into the existing object. hcks
        /// keeps the value read from the file unless nb fails to load, in which case it is zeroed,
        /// nb is reset and the static flag is raised.
        /// </summary>
        public void LoadPlayerInventory(Reader reader, int VersionNumber_ForLoad)
        {

            this.potions = new Potions();
            this.potions.LoadThesePotions(reader);


            this.weaponsInventory.LoadWeaponsInventory(reader);




            this.lootlist = new LootList(true);

            this.lootlist.LoadThisLootList(reader);




            //hacksilver junk
            reader.ReadInt("k", ref this.HackSilver_NoObf);
            reader.ReadInt("k", ref this.hcks);

            this.nb = new NumberObfiscatorV1(Game1.Rnd);
            bool vallidate = this.nb.LoadObfiscatorValuesFromFile(Game1.Rnd, reader);

            if (vallidate == false)
            {
                this.hcks = 0;
                this.nb.ForceSetNewValue(Game1.Rnd, 0);

                PlayerInventory.PlayerPremiumCurrencyHasBeenCompromised = true;
            }
        }

        /// <summary>
        /// InvisibleLootlist first, then the ghost-bank caps; LoadV18 reads them in that order.
        /// </summary>
        public void SaveV18(Writer writer)  //NEW SAVE THINGS
        {
            this.InvisibleLootlist.SaveThisLootList(writer);

            this.CurrentGhostBankCaps.SaveGCount(writer);
        }
        public void LoadV18(Reader reader) //NEW SAVE THINGS
        {
            this.InvisibleLootlist = new LootList(true);
            this.InvisibleLootlist.LoadThisLootList(reader);
            this.CurrentGhostBankCaps = new GCount();
            this.CurrentGhostBankCaps.LoadGCount(reader);
        }

        public void Save30(Writer writer)
        {

            writer.WriteInt("g", this.herosouls);
            this.hs.SaveObfiscator(writer);
        }


        /// <summary>
        /// The check result from hs is ignored, so herosouls keeps the file value until the next
        /// validated read.
        /// </summary>
        public void LoadV30(Reader reader)
        {
            reader.ReadInt("g", ref this.herosouls);



            this.hs.LoadObfiscatorValuesFromFile(Game1.Rnd, reader);
        }


        /// <summary>
        /// Delegates version-33 weapon data to WeaponsInventory.
        /// </summary>
        public void Save33(Writer writer)
        {
            this.weaponsInventory.SaveV33(writer);
        }
        public void LoadV33(Reader reader)
        {
            this.weaponsInventory.LoadV33(reader);
        }

    }



}
