/*
 * Holds two kinds of per-player game state. GCount keeps five NumberObfiscatorV1 holders indexed
 * by loot type, with Gold mapped to slot 4, and reads them either quickly or through a validating
 * getter. HeroStatus tracks one hero's XP, sub-level, ascension and evolution levels and collected
 * state. XP fills toward targets from HeroXPData, and LevelUpThisHero then raises the ascension
 * level. The setters for ascension, evolution and collected state wrap each assignment in calls to
 * player.herostatusinfo.DoVD, and both classes save and load their fields in a fixed order.
 */
using System;
using FendeMex;
using FendeMex.HeroInfo;
using FendeMex.LootUsage;

namespace FendeMex
{
    class GCount
    {
        private SEngine.Objects.NumberObfiscatorV1[] GhostBases;

        public GCount()
        {
            GhostBases = new SEngine.Objects.NumberObfiscatorV1[5];
            for (int i = 0; i < GhostBases.Length; i++)
            {
                GhostBases[i] = new SEngine.Objects.NumberObfiscatorV1(Game1.Rnd);
            }
        }
        int GetIDFromLootType(LootType loottype)
        {
            // The slot index equals the enum value, except Gold, which goes to 4. Any other loot
            // type's value must fall between 0 and 4, or the array access throws.
            int index = (int)loottype;
            if (loottype == LootType.Gold)
            {
                index = 4;
            }
            return index;
        }
        
        public int GetCount(LootType loottypetoget, bool QuickGet)
        {
            int valtoreturn = 0;
            int DecodedIndex = GetIDFromLootType(loottypetoget);
            // QuickGet reads without validation. Otherwise the validation flag is filled but
            // discarded, so the caller gets only the value.
            if (QuickGet)
            {
                valtoreturn = GhostBases[DecodedIndex].GetUnvallidatedValue();
            }
            else
            {
                bool yes = false;
                valtoreturn = GhostBases[DecodedIndex].GetvallidateValue(ref yes);

            }


            return valtoreturn;
        }

        public bool SetNewBaseValue(LootType loottypetoset, int NewValue)
        {



            int DecodedIndex = GetIDFromLootType(loottypetoset);
            // Writes the value, then reads it back through the validating getter and returns that
            // call's flag.
            GhostBases[DecodedIndex].SetNewValue(NewValue);
            bool working = false;
            GhostBases[DecodedIndex].GetvallidateValue(ref working);

            return working;
        }

        public void SaveGCount(SEngine.Writer writer)
        {
            // The count is written first so LoadGCount knows how many holders follow.
            writer.WriteInt("g", GhostBases.Length);
            for (int i = 0; i < GhostBases.Length; i++)
            {
                GhostBases[i].SaveObfiscator(writer);
            }
        }


        public void LoadGCount(SEngine.Reader reader)
        {
            int Amount = 0;

            reader.ReadInt("g", ref Amount);
            for (int i = 0; i < GhostBases.Length; i++)
            {
                // Only slots below the stored count are replaced with new holders read from the
                // file; the rest keep their constructor values. Example: a count of 3 reloads
                // slots 0 to 2 and leaves 3 and 4 unchanged.
                if (i < Amount)
                {
                    GhostBases[i] = new SEngine.Objects.NumberObfiscatorV1(Game1.Rnd);
                    GhostBases[i].LoadObfiscatorValuesFromFile(Game1.Rnd, reader);
                }
            }

        }


    }
    class HeroStatus
    {
        public int XP;

        private int AsscensionLevel_private;
        public int SubAssencion_XPLevel;

        public byte StarsCollected;
        private HeroCollectedState herocollectedstatus;


        public bool IsNew;
        /// <summary>
        /// Set by LoseHeroToOdin and saved as ticks.
        /// </summary>
        private DateTime TimerHeroWillComeBackToLife;

        private int EvolutionLevel_private;
        public HeroStatus()
        {
            SubAssencion_XPLevel = 0;
            IsNew = false;
            herocollectedstatus = HeroCollectedState.NeverBeenFound;

            AsscensionLevel_private = 0;
            EvolutionLevel_private = 0;
        }

        public bool CheckIsreadyToLevelUp(int ThisHeroIndex)
        {
            bool IsReady = false;
            bool HeroIsAtMaximumLevel;


            // Ready only when HeroIsAtAssencionCap returns true and also sets its out flag.
            if (HeroXPData.HeroIsAtAssencionCap(SubAssencion_XPLevel, GetAsscensionLevel(), out HeroIsAtMaximumLevel))
            {
                if (HeroIsAtMaximumLevel)
                {
                    IsReady = true;
                }
            }

            //Check XP
            //Checked Way Before

            return IsReady;
        }
        /// <summary>
        /// This Function is Used CHEATS WERE FIOUND IN MULTITAP VERSIONS
        /// OVERLOADED XP PASSED IN DURING LEVELS
        /// </summary>
        /// <param name="NewXP"></param>
        public bool AddXP_CalledDuringLandBattleOnly(int NewXP)
        {
            bool HeroIsAtMaximumLevel = false;
            // Below the target, the XP is simply added. Reaching or passing the target when not at
            // max level starts the next sub-level with XP reset to 0, and the remainder left in
            // NewXP is not applied. Example: target 100, XP 70 and NewXP 50 give XP 0 and
            // sub-level +1, with the 20 left over dropped. At max level nothing is added. Returns
            // the max flag from the target lookup.
            int XPTarget = HeroXPData.GetXPTarget_ForNextLevel(SubAssencion_XPLevel, GetAsscensionLevel(), out HeroIsAtMaximumLevel);

            if (XPTarget > XP + NewXP)
            {
                XP += NewXP;
                NewXP = 0;
            }
            else if (!HeroIsAtMaximumLevel)
            {//if the data does not tell us to lock the level but there is somewhere to go....
                int leftToFillBar = XPTarget - XP;
                NewXP -= leftToFillBar;
                XP = 0;
                SubAssencion_XPLevel++;
            }
            else
            {
                NewXP = 0; //Hero Has Reached Max Level so no point in adding xp
            }

            return HeroIsAtMaximumLevel;
        }

        /// <summary>
        /// This function is called when the player has the required xp to level up a hero
        /// </summary>
        /// <param name="ThisHeroIndex"></param>
        /// <returns></returns>
        public bool LevelUpThisHero(int ThisHeroIndex, Player player, bool Force = false)
        {
            bool HeroLeveled = false;
            // At or above MaximumHeroLevel_StartsAtZero, the call sets OverLevelledHero on
            // player.stats and returns false.
            if (GetAsscensionLevel() < HeroData.MaximumHeroLevel_StartsAtZero)
            {
                // The single | evaluates CheckIsreadyToLevelUp even when Force is true.
                if (CheckIsreadyToLevelUp(ThisHeroIndex) | Force)
                {
                    HeroLeveled = true;

                    //Level Up This Hero
                    SetAssencionLevel(GetAsscensionLevel() + 1, player);  //Data Value For Hero Level
                    // Achievements receive the new level, read back after the setter.
                    player.achievements.HasAsscendedUpAHero(GetAsscensionLevel());

                    // XP and sub-level restart from zero for the new ascension level.
                    XP = 0;
                    SubAssencion_XPLevel = 0;
                }
            }
            else
            {
                player.stats.CheatIndex = CheatType.OverLevelledHero;
            }

            return HeroLeveled;
        }
        public HeroCollectedState Getherocollectedstatus()
        {
            return herocollectedstatus;
        }
        public void Setherocollectedstatus(HeroCollectedState newherocollectedstatus, Player player, bool IsIniakize = false)
        {
            // IsIniakize assigns directly with no DoVD calls. Otherwise DoVD(false) is called
            // first. If it returns true, the value is set and DoVD(true) follows; if not,
            // DoVD(true) is called both before and after the assignment. SetAssencionLevel and
            // SetEvolutionLevel use the same call order.
            if (IsIniakize)
            {
                herocollectedstatus = newherocollectedstatus;
            }
            else if (player.herostatusinfo.DoVD(false))
            {
                herocollectedstatus = newherocollectedstatus;
                player.herostatusinfo.DoVD(true);
            }
            else
            {
                player.herostatusinfo.DoVD(true);
                herocollectedstatus = newherocollectedstatus;
                player.herostatusinfo.DoVD(true);
            }


        }
        //Data Value For Hero Level , Spell COde
        public int GetAsscensionLevel()
        {
            return AsscensionLevel_private;
        }
        public void SetAssencionLevel(int NewValue, Player player)
        {
            if (player.herostatusinfo.DoVD(false))
            {
                AsscensionLevel_private = NewValue;
                player.herostatusinfo.DoVD(true);
            }
            else
            {
                player.herostatusinfo.DoVD(true);
                AsscensionLevel_private = NewValue;
                player.herostatusinfo.DoVD(true);
            }
        }


        public int GetEvolutionLevel()
        {
            return EvolutionLevel_private;
        }
        public void SetEvolutionLevel(int NewValue, Player player)
        {
            if (player.herostatusinfo.DoVD(false))
            {
                EvolutionLevel_private = NewValue;
                player.herostatusinfo.DoVD(true);
            }
            else
            {
                player.herostatusinfo.DoVD(true);
                EvolutionLevel_private = NewValue;
                player.herostatusinfo.DoVD(true);
            }
        }
        //Hero Not Being Used
        public void LoseHeroToOdin(int HeroID)
        {

            // Acts only when the hero is not already FoundAndDead, so a repeat call does not
            // extend the timer. The return time is now plus hours looked up by hero id and current
            // ascension level. The status is assigned directly, without the DoVD calls that
            // Setherocollectedstatus makes.
            if (Getherocollectedstatus() != HeroCollectedState.FoundAndDead)
            {
                TimerHeroWillComeBackToLife = Game1.timemanager.GetDateTimeNow(out bool Worked, false);
                TimerHeroWillComeBackToLife = TimerHeroWillComeBackToLife.AddHours(Hero_ReturnFromOdinTimes.getNumberOfHoursBeforeReturn(HeroID, GetAsscensionLevel()));

                herocollectedstatus = HeroCollectedState.FoundAndDead;
            }
            else
            {

            }
        }




        public void SaveHeroStatus(SEngine.Writer writer)
        {
            // Every field uses key "f", so LoadHeroStatus must read in exactly this order: XP,
            // ascension, stars, status as a byte, IsNew, timer ticks, sub-level. The evolution
            // level is stored only by SaveV32.
            writer.WriteInt("f", XP);
            writer.WriteInt("f", AsscensionLevel_private);
            writer.WriteByte("f", StarsCollected);
            writer.WriteByte("f", (byte)herocollectedstatus);
            writer.WriteBool("f", IsNew);
            writer.WriteLong("f", TimerHeroWillComeBackToLife.Ticks);
            writer.WriteInt("f", SubAssencion_XPLevel);
        }

        public void LoadHeroStatus(SEngine.Reader reader)
        {
            reader.ReadInt("f", ref XP);
            reader.ReadInt("f", ref AsscensionLevel_private);
            reader.ReadByte("f", ref StarsCollected);

            byte val = 0;
            reader.ReadByte("f", ref val);
            herocollectedstatus = (HeroCollectedState)val;

            reader.ReadBool("f", ref IsNew);

            long ticks = 0;
            reader.ReadLong("f", ref ticks);
            // The DateTime is rebuilt from ticks alone; its Kind is not stored.
            TimerHeroWillComeBackToLife = new DateTime(ticks);
            reader.ReadInt("f", ref SubAssencion_XPLevel);
        }



        public void SaveV32(SEngine.Writer writer)
        {
            // Kept apart from SaveHeroStatus; LoadV32 reads this single int back.
            writer.WriteInt("f", EvolutionLevel_private);
        }

        public void LoadV32(SEngine.Reader reader)
        {
            reader.ReadInt("f", ref EvolutionLevel_private);
        }
    }
}
