/*
 * Keeps each hero's status record for a player in a fixed array of 90 HeroStatus entries indexed
 * by hero type. It also holds the hero IDs chosen for PVP boat armies and land battles, and the
 * primary hero used in single-player missions. Changes that grow heroes (level up, evolve, gaining
 * a hero) go through DoVD, which sums every found hero's count, evolution and ascension levels and
 * stores that sum in HEV. Loading must run in the same order as saving: LoadHeroStatusCollection
 * first, then the V16 and V32 sections, because LoadV32 reads as many hero entries as the first
 * load counted. Hero 0 is always marked found at creation, and several scans start at index 1 and
 * so skip it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input.Touch;
using SEngine.Objects;
using FendeMex.HeroInfo;


using FendeMex.Audio;


namespace FendeMex
{ 
    class HeroStatusCollection
    {
        /// <summary>
        /// Static, so it is shared by every instance; it is written and read by the main save and
        /// load methods.
        /// </summary>
        internal static int SelectedHero = -1;
        public HeroStatus[] herostatuses;
        public List<int> CurrelyEquippedWeaponIndexes;
        public int PrimarySelectedHeroID=0;
        public List<int> HeroesForPVP;
        public List<int> HeroesForLandBattles;

        /// <summary>
        /// Number of hero entries read by LoadHeroStatusCollection; LoadV32 reads V32 data for
        /// exactly this many entries.
        /// </summary>
        private int HeroesToLoad_Hack;
        /// <summary>
        /// Holds the sum DoVD last stored. It starts at 1 and is replaced when the constructor's
        /// CreateArray calls DoVD(true).
        /// </summary>
        NumberObfiscatorV1 HEV;
        /// <summary>
        /// Set only when DoVD finds a mismatch; it is persisted in the V32 section.
        /// </summary>
        public bool HasBeenCompromised;
        public HeroStatusCollection(Player player)
        {
            HEV = new NumberObfiscatorV1(Game1.Rnd);
            HEV.SetNewValue(1);
            

            // CreateArray runs before the lists exist, which works because DoVD only touches
            // herostatuses and HEV.
            CreateArray(player);
            HeroesForPVP = new List<int>();
            HeroesForLandBattles = new List<int>();
            // Land battles start with hero 0, the one hero CreateArray always marks as found.
            HeroesForLandBattles.Add(0);
            HasBeenCompromised = false;
          
        }

        /// <summary>
        /// Removes only the first matching entry, and only from the PVP list; returns false when
        /// heroID is not in it.
        /// </summary>
        public bool UnnasignPVPHeroByHeroID(int heroID)
        {
           
            for (int i = 0; i < HeroesForPVP.Count; i++)
            {
                if (HeroesForPVP[i] == heroID)
                {
                    HeroesForPVP.RemoveAt(i);
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Removes by position, so later heroes in the same list move down one slot. A SlotID at or
        /// past Count leaves the list unchanged and returns false.
        /// </summary>
        public bool UnnasignPVPHero(int SlotID,bool IsForPVPBoatArmy)
        {
            bool DidUnassignHero = false;
            if (IsForPVPBoatArmy)
            {
                if(SlotID < HeroesForPVP.Count)
                {
                    DidUnassignHero = true;
                    HeroesForPVP.RemoveAt(SlotID);
                }
            }
            else
            {
                if (SlotID < HeroesForLandBattles.Count)
                {
                    DidUnassignHero = true;
                    HeroesForLandBattles.RemoveAt(SlotID);
                }
            }
            return DidUnassignHero;
            
        }
        /// <summary>
        /// Adds the hero only if its index fits the array, it is Found_And_Alive, it is not already
        /// in the chosen list, and that list holds fewer than MaxSlots. AlreadyInList lets the
        /// caller tell a duplicate apart from a full list or an unfound hero. Example: with
        /// MaxSlots 3 and list {0,5,7}, a found hero 9 is not added, AlreadyInList stays false, and
        /// the method returns false.
        /// </summary>
        public bool TryToAssignThisPVPHero(HeroInfo.HEROTYPE hero,int MaxSlots, out bool AlreadyInList, bool IsForPVPBoatArmy)
        {
            bool DidAddHeroToArmy = false;
            AlreadyInList = false;
            // The enum value is compared against the array length, so hero types from 90 up are
            // rejected.
            if (hero < (HeroInfo.HEROTYPE)herostatuses.Length)
            {
                if (herostatuses[(int)hero].Getherocollectedstatus() == HeroCollectedState.Found_And_Alive)
                {
                    if (IsForPVPBoatArmy)
                    {
                        for (int i = 0; i < HeroesForPVP.Count; i++)
                        {
                            if (HeroesForPVP[i] == (int)hero)
                            {
                                AlreadyInList = true;
                            }
                        }

                        if (AlreadyInList == false && HeroesForPVP.Count < MaxSlots)
                        {
                            HeroesForPVP.Add((int)hero);
                            DidAddHeroToArmy = true;
                        }
                    }
                    else
                    {
                        for (int i = 0; i < HeroesForLandBattles.Count; i++)
                        {
                            if (HeroesForLandBattles[i] == (int)hero)
                            {
                                AlreadyInList = true;
                            }
                        }

                        if (AlreadyInList == false && HeroesForLandBattles.Count < MaxSlots)
                        {
                            HeroesForLandBattles.Add((int)hero);
                            DidAddHeroToArmy = true;
                        }
                    }
                }
                else
                {

                }
            }
            return DidAddHeroToArmy;
        }

       
        /// <summary>
        /// Sets the hero that AddXP_AfterSinglePlayerMission feeds, without checking the index,
        /// then reports the assignment to analytics.
        /// </summary>
        public void SelectThisHeroForSinglePlayerBattle(int HeroIndex)
        {
            PrimarySelectedHeroID = HeroIndex;
            FendeMex.Annalytics.gpgs.Gpgs_Heroes.AssignedPrimaryHero();
        }

        /// <summary>
        /// Replaces all 90 records with fresh defaults, marks hero 0 as found (and hero 3 when the
        /// start-of-game flag is on), then stores a fresh sum through DoVD(true). It also runs
        /// during loading, so only entries that are later read from the save lose these defaults.
        /// </summary>
        private void CreateArray(Player player)
        {
            herostatuses = new HeroStatus[90];
            for (int i = 0; i < herostatuses.Length; i++)
            {
                herostatuses[i] = new HeroStatus();
            }

            if (FlagSettings.GivePlayerStuffAtStartOfGame)
            {
                herostatuses[3].Setherocollectedstatus(HeroCollectedState.Found_And_Alive, player, true);
            }

            herostatuses[0].Setherocollectedstatus( HeroCollectedState.Found_And_Alive, player, true);


            DoVD(true);
        }

      
        /// <summary>
        /// Calls LevelUpThisHero repeatedly until the ascension level reaches TargetLev. Example: a
        /// current level of 2 and a target of 5 takes three calls if each raises the level by one.
        /// Once Check passes 99, TargetLev becomes 0, so the loop ends as long as the ascension
        /// level is not negative.
        /// </summary>
        public void LevelUpFromGP(int heroIndex, Player player, int TargetLev)
        {
           
            int Check = 0;
            while(herostatuses[heroIndex].GetAsscensionLevel()< TargetLev)
            {
                herostatuses[heroIndex].LevelUpThisHero(heroIndex, player,true);
                Check++;
                if (Check > 99)
                {
                    TargetLev = 0;
                    
                }
            }

            DoVD(true);
        }
        /// <summary>
        /// The stored sum is checked first; it is refreshed only after a level up that actually
        /// happened.
        /// </summary>
        public void LevelUp(int heroIndex,Player player)
        {
            if(DoVD(false))
            {
                if( herostatuses[heroIndex].LevelUpThisHero(heroIndex, player, false))
                {
                    DoVD(true);
                }
               
            }
        }

        /// <summary>
        /// Reads the stored value from HEV, then adds up, for each Found_And_Alive hero, 1 plus its
        /// evolution level plus its ascension level. Example: heroes with (evolution 0, ascension
        /// 2) and (evolution 1, ascension 3) give 3 + 5 = 8. The parameter is overwritten with true
        /// at the first step, so every call stores this fresh sum into HEV and returns true.
        /// </summary>
        public bool DoVD(bool ForceOK)
        {
            ForceOK = true;

            bool IsOk = false;
            int ExpectedResult = HEV.GetvallidateValue(ref IsOk);
            if (IsOk == false)
            {
                if (ForceOK)
                {

                }
                else
                {
                    return false;
                }
            }

            

            int Result = 0;
            for (int i = 0; i < herostatuses.Length; i++)
            {
                if(herostatuses[i].Getherocollectedstatus() == HeroCollectedState.Found_And_Alive)
                {
                    Result++;
                    Result += herostatuses[i].GetEvolutionLevel();
                    Result += herostatuses[i].GetAsscensionLevel();
                }
               
            }

            if (ForceOK)
            {
                IsOk = true;
                HEV.ForceSetNewValue( Game1.Rnd, Result);
            }
            else
            {
                if(Result == ExpectedResult)
                {
                    IsOk = true;
                }
                else
                {
                    IsOk = false;
                }
            }

            // If the sums do not match, every found hero's StarsCollected is set to 1 and
            // HasBeenCompromised is raised.
            if (IsOk == false)
            {
                for (int i = 0; i < herostatuses.Length; i++)
                {
                    if (herostatuses[i].Getherocollectedstatus() == HeroCollectedState.Found_And_Alive)
                    {
                        herostatuses[i].StarsCollected = 1;
                    }
                }
                HasBeenCompromised = true;
            }

            return IsOk;
        }
        /// <summary>
        /// Evolution only goes from level 0 to 1; a hero at any other level returns false and is
        /// left unchanged.
        /// </summary>
        public bool TryToEvolve(int HeroIndex,Player player)
        {
            bool DidEvolve = false;
            if(DoVD(false))
            {
                if (herostatuses[HeroIndex].GetEvolutionLevel() == 0)
                {
                    herostatuses[HeroIndex].SetEvolutionLevel(herostatuses[HeroIndex].GetEvolutionLevel() + 1,player);
                    DidEvolve = true;
                    DoVD(true);
                }
            }
            else
            {

            }
            
            return DidEvolve;
        }
        
        /// <summary>
        /// Clears IsNew once and reports whether it had been set.
        /// </summary>
        public bool TryToCancelNewStatus(int HeroIndex)
        {
            bool DidCancelNewStatus = false;
            if(herostatuses[HeroIndex].IsNew)
            {
                herostatuses[HeroIndex].IsNew = false;
                DidCancelNewStatus = true;
            }
            return DidCancelNewStatus;
        }
        /// <summary>
        /// True if any hero from index 1 upward waits for transfer or for reincarnation after being
        /// found again.
        /// </summary>
        public bool HasNewHeroToTransfer()
        {
            bool Result = false;
            for (int i=1;i< herostatuses.Length; i++)
            {
                if (herostatuses[i].Getherocollectedstatus() == HeroCollectedState.WaitingForReincarnationAfterRefinding
                    ||    
                    herostatuses[i].Getherocollectedstatus() == HeroCollectedState.FoundWaitingForTransfer)
                {
                    Result = true;
                }

            }
            return Result;
            }

        /// <summary>
        /// Returns the lowest index from 1 upward that is flagged IsNew, or -1 if there is none.
        /// </summary>
        public int HasNewHero()
        {
            int Result = -1;
            for (int i = 1; i < herostatuses.Length; i++)
            {
                if (herostatuses[i].IsNew)
                {
                    Result = i;
                    break;
                }
            }
            return Result;
        }
        /// <summary>
        /// Returns the lowest found hero from index 1 upward that is ready to level up, or -1 if
        /// there is none.
        /// </summary>
        public int hasHeroThatCanLevelUp()
        {
            int Result = -1;
            for (int i = 1; i < herostatuses.Length; i++)
            {
                if (herostatuses[i].Getherocollectedstatus() == HeroCollectedState.Found_And_Alive)
                {
                    if(herostatuses[i].CheckIsreadyToLevelUp(i))
                    {
                        Result = i;
                        break;
                    }
                }
            }
            return Result;
        }
        /// <summary>
        /// Picks a found hero other than hero 0 uniformly at random. It first counts the
        /// candidates, then counts down through them. Example: with found heroes 4, 7 and 9 and
        /// Testval 1, hero 4 brings Testval to 0 and hero 7 to -1, so 7 is returned. With no
        /// candidates, Next(0,0) gives 0, nothing matches, and -1 is returned.
        /// </summary>
        public int GetIndexOfHeroToBeTaken()
        {
            int Result = -1;
            int OB_Counter = 0;
            for (int i = 1; i < herostatuses.Length; i++)
            {
                if (herostatuses[i].Getherocollectedstatus() == HeroCollectedState.Found_And_Alive)
                {
                    OB_Counter++;
                }
            }

            int Testval = Game1.Rnd.Next(0, OB_Counter);
            for (int i = 1; i < herostatuses.Length; i++)
            {
                if (herostatuses[i].Getherocollectedstatus() == HeroCollectedState.Found_And_Alive)
                {
                    if (Testval >= 0)
                    {
                       Testval--;
                        if(Testval <0)
                        {
                            Result = i;
                        }
                    }
                   
                }
            }
            return Result;
        }

        /// <summary>
        /// Does nothing when the DiableLosingHerosToOdin flag is set.
        /// </summary>
        public void LoseThisHeroToOdin(int HeroIndex)
        {
            if (FlagSettings.DiableLosingHerosToOdin == false)
            {
                herostatuses[HeroIndex].LoseHeroToOdin(HeroIndex);
            }
        }

        public bool IsThisHeroReadyToLevelUp(int HeroIndex)
        {
            return herostatuses[HeroIndex].CheckIsreadyToLevelUp(HeroIndex);
        }
        /// <summary>
        /// Converts the run distance into XP for the primary hero, halving it (truncated) when
        /// auto-fire was used. Each pass either adds all remaining XP, or spends the amount needed
        /// to reach the target, resets XP to 0 and raises SubAssencion_XPLevel. When b is true, the
        /// remainder is discarded instead. Example: target 100, XP 80, 50 to add: 20 is spent, the
        /// sub-level rises by one, and 30 carries into the next pass.
        /// </summary>
        public void AddXP_AfterSinglePlayerMission(Player player)
        {
            int XPToAdd = player.livestats.CurrentDistainceForRun;
            if (player.stats.IsUsingAutoFire)
            {
                XPToAdd = (int)(XPToAdd * 0.5f);
            }
            while (XPToAdd > 0)
            {
                bool b;
               int Target = HeroXPData.GetXPTarget_ForNextLevel(herostatuses[PrimarySelectedHeroID].SubAssencion_XPLevel, herostatuses[PrimarySelectedHeroID].GetAsscensionLevel(), out b);
                // Equality goes to the else branch, so exactly reaching the target levels up with
                // nothing left over.
                if (Target > herostatuses[PrimarySelectedHeroID].XP + XPToAdd)
                {
                    herostatuses[PrimarySelectedHeroID].XP = herostatuses[PrimarySelectedHeroID].XP + XPToAdd;
                    XPToAdd = 0;
                }
                else
                {
                    if (!b)
                    {
                        int ForReqTill = Target - herostatuses[PrimarySelectedHeroID].XP;
                        XPToAdd = XPToAdd - ForReqTill;
                        herostatuses[PrimarySelectedHeroID].XP = 0;

                        herostatuses[PrimarySelectedHeroID].SubAssencion_XPLevel++;
                    }
                    else
                    {
                        XPToAdd = 0;
                    }
                }
            }
            // The distance is cleared so the same run cannot be counted twice.
            player.livestats.CurrentDistainceForRun = 0;
        }



        /// <summary>
        /// Only marks the hero as waiting; TransferHeroesAfterRevealScreen later makes it
        /// Found_And_Alive.
        /// </summary>
        public void NewHeroFound(HeroInfo.HEROTYPE herotype, Player player)
        {
            herostatuses[(int)herotype].Setherocollectedstatus( HeroCollectedState.FoundWaitingForTransfer, player,false);
            herostatuses[(int)herotype].IsNew = true;
        }

        public void AddHeroSTone(int NumberToAdd = 1)
        {
        }

        /// <summary>
        /// Promotes each waiting hero from index 1 upward. For each one it reports analytics,
        /// raises the player's unlock count and achievement, flags the town shortcut if the hero is
        /// new, and stores a fresh sum after every promotion.
        /// </summary>
        public void TransferHeroesAfterRevealScreen(Player player)
        {
            for(int i=1;i< herostatuses.Length; i++)
            {
                if (herostatuses[i].Getherocollectedstatus() == HeroCollectedState.FoundWaitingForTransfer)
                {
                   if(DoVD(false))
                    {
                        herostatuses[i].Setherocollectedstatus(HeroCollectedState.Found_And_Alive, player,false);

                        FendeMex.Annalytics.gpgs.Gpgs_Heroes.TotalUniqueHeroesUnlocked();
                        FendeMex.Annalytics.gpgs.Gpgs_Heroes.eventHeroesFoundFromLandBattleGacha();
                        FendeMex.Annalytics.gpgs.Gpgs_Heroes.HeroesFoundTotal_IncludingDuplicates();
                        player.stats.TotalHeroesUnlocked++;
                        player.achievements.UnlockedHero(player.stats.TotalHeroesUnlocked);

                        if (herostatuses[i].IsNew)
                        {
                            TownMenu.ShortCuts.ShortCutmanager.NewHero = true;
                        }
                        
                        DoVD(true);
                    }
                }
            }
        }

        /// <summary>
        /// Only gives a hero not already found. An index past the array, or an already found hero,
        /// is ignored. The ascension level is set before the sum is refreshed, so the stored value
        /// includes it.
        /// </summary>
        public void GiveHeroFromPreliumGacha(int HeroIndex, Player player, int _AscensionLevel)
        {
            if (HeroIndex < herostatuses.Length)
            {
                if(herostatuses[HeroIndex].Getherocollectedstatus() == HeroCollectedState.Found_And_Alive)
                { 
                }
                else
                {
                    if(DoVD(true))
                    {
                        herostatuses[HeroIndex].Setherocollectedstatus(HeroCollectedState.Found_And_Alive, player, false);
                        herostatuses[HeroIndex].SetAssencionLevel(_AscensionLevel, player);

                        DoVD(true);

                        FendeMex.Annalytics.gpgs.Gpgs_Heroes.TotalUniqueHeroesUnlocked();
                        FendeMex.Annalytics.gpgs.Gpgs_Heroes.HeroesFoundTotal_IncludingDuplicates();
                        FendeMex.Annalytics.gpgs.Gpgs_Heroes.eventHeroPruchasedFromGhostShip();

                        herostatuses[HeroIndex].IsNew = true;
						player.stats.TotalHeroesUnlocked++;
						player.achievements.UnlockedHero(player.stats.TotalHeroesUnlocked);

                        TownMenu.ShortCuts.ShortCutmanager.NewHero = true;
                    }
                }
            }
            else
            {

            }
        }
        /// <summary>
        /// Write order: PVP count and IDs, primary hero, SelectedHero, array length, then each
        /// entry. LoadHeroStatusCollection reads in the same order.
        /// </summary>
        public  void SaveHeroStatusCollection(SEngine.Writer writer)
        {
            writer.WriteInt("h", HeroesForPVP.Count);
            for (int i = 0; i < HeroesForPVP.Count; i++)
            {
                writer.WriteInt("h", HeroesForPVP[i]);
            }
            
            writer.WriteInt("e", PrimarySelectedHeroID);
            writer.WriteInt("e", SelectedHero);
            writer.WriteInt("e", herostatuses.Length);
            for (int i = 0; i < herostatuses.Length; i++)
            {
                herostatuses[i].SaveHeroStatus(writer);
            }
        }

        /// <summary>
        /// Reads fields in the order SaveHeroStatusCollection wrote them. CreateArray resets the
        /// array to 90 defaults before entries are read, so entries beyond the saved count keep
        /// their defaults.
        /// </summary>
        public void LoadHeroStatusCollection(SEngine.Reader reader,int VersionNumber_ForLoad, Player player)
        {
            int i = 0;
            HeroesForPVP = new List<int>();
            reader.ReadInt("h", ref i);
            for (int j = 0; j < i; j++)
            {
                int j2 = 0;
                reader.ReadInt("h", ref j2);
                HeroesForPVP.Add(j2);
            }
           
            reader.ReadInt("e", ref PrimarySelectedHeroID);
            reader.ReadInt("e", ref SelectedHero);
            CreateArray(player);
            i = 0;
            reader.ReadInt("e", ref i);
            HeroesToLoad_Hack = i;
            for (int j= 0; j < i; j++)
            {
                herostatuses[j].LoadHeroStatus(reader);
            }
        }

        /// <summary>
        /// Replaces the land-battle list with the saved IDs, in the format SaveV16 writes.
        /// </summary>
        public void LoadV16(SEngine.Reader reader)
        {
            
            HeroesForLandBattles = new List<int>();
            int Count = 0;
            reader.ReadInt("e", ref Count);
            int Temp = 0;
            for (int i = 0; i < Count; i++)
            {
                
                reader.ReadInt("e", ref Temp);
                HeroesForLandBattles.Add(Temp);
            }
        }
        public void SaveV16(SEngine.Writer writer)
        {
            writer.WriteInt("e", HeroesForLandBattles.Count);
            for(int i = 0; i < HeroesForLandBattles.Count; i++)
            {
                writer.WriteInt("e", HeroesForLandBattles[i]);
            }
        }

        public void LoadV32(SEngine.Reader reader,int VersionForLoad)
        {
            // Saves before version 32 have no such section, so nothing is read and only the sum is
            // recomputed from the loaded heroes.
            if(VersionForLoad <32)
            {
                DoVD(true);
            }
            else
            {
                HEV.LoadObfiscatorValuesFromFile(Game1.Rnd, reader);
                reader.ReadBool("f", ref HasBeenCompromised);
                // Relies on LoadHeroStatusCollection having already run, so the count matches the
                // entries it loaded.
                for (int i = 0; i < HeroesToLoad_Hack; i++) 
                {
                    herostatuses[i].LoadV32(reader);
                }
        }

        }
        /// <summary>
        /// Writes every array entry; LoadV32 reads back as many as the earlier load counted.
        /// </summary>
        public void SaveV32(SEngine.Writer writer)
        {
            HEV.SaveObfiscator(writer);
            writer.WriteBool("f", HasBeenCompromised);
            for(int i = 0; i < herostatuses.Length; i++)
            {
                herostatuses[i].SaveV32(writer);
            }
        }
    }
}
