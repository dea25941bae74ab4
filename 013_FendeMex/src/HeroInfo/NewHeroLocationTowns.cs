using System;
using System.Collections.Generic;
using System.Linq;

namespace FendeMex.HeroInfo
{
    class HeroesPerTown
    {
        public List<Locations.HeroInfoForThisEntry> HerosInThisTown;

        public HeroesPerTown()
        {
            HerosInThisTown = new List<Locations.HeroInfoForThisEntry>();
        }

        /// <summary>
        /// Picks one hero that is eligible at this wave, each with equal chance. RartyWeight is not
        /// used here. The chosen hero is then kept only if a roll from 0 to 99 is below its Rarity,
        /// so a Rarity of 100 or more always succeeds and 0 or less never does. Returns None
        /// otherwise, and also when the town has no eligible heroes.
        /// </summary>
        public HEROTYPE GetHero(int Wave)
        {
            HEROTYPE HeroFound = HEROTYPE.None;

            List<int> HeroIndexes = new List<int>();

            if (HerosInThisTown.Count > 0)
            {
                for (int i = 0; i < HerosInThisTown.Count; i++)
                {
                    if (Wave >= HerosInThisTown[i].StartingWave)// if they're starting wave is greater than this one they wont show up on the map yet!, here we're just checking if heroes are part of this town!
                    {
                        // EndingWave is exclusive, and an EndingWave of -1 means the hero never
                        // stops appearing.
                        if (Wave < HerosInThisTown[i].EndingWave || HerosInThisTown[i].EndingWave == -1)//heroes wont show up after this ending wave! in this town! here we're just checking if heroes are part of this town!
                        {
                            HeroIndexes.Add(i);
                        }
                    }
                }
            }

            if (HeroIndexes.Count > 0)
            {
                // The random index is drawn into the eligible list first and then mapped back to
                // the index in HerosInThisTown.
                int HeroIndexIchose = Game1.Rnd.Next(0, HeroIndexes.Count);
                HeroIndexIchose = HeroIndexes[HeroIndexIchose];

                if (Game1.Rnd.Next(0, 100) < HerosInThisTown[HeroIndexIchose].Rarity)
                {
                    HeroFound = (HEROTYPE)HerosInThisTown[HeroIndexIchose].HeroIndexeFoundInThisTown;
                }
            }

            return HeroFound;
        }


    }

    class HeroLocationInfo
    {
        public int StartingWave;
        public int EndingWave;
        public int MainTownIndex;
        public int TownRange;
        public int RartyWeight;
        public int Rarity;

        public HeroLocationInfo(
            int _StartingWave,
            int _EndingWave,
            int _MainTownIndex,
            int _TownRange_ZeroMeansHeroWillSpawnInOneTownOnly,
            int _RartyWeight_IfAHeroIsFoundInThisTown_WhatAreThechancesOfItBeingThisOneOverAnotherOne, 
            int _Rarity_ChanceOfSkippingHeroFind_ifThisHeroSelected)
        {
            StartingWave = _StartingWave;
            EndingWave = _EndingWave;
            MainTownIndex = _MainTownIndex;
            TownRange = _TownRange_ZeroMeansHeroWillSpawnInOneTownOnly;
            RartyWeight = _RartyWeight_IfAHeroIsFoundInThisTown_WhatAreThechancesOfItBeingThisOneOverAnotherOne;
            Rarity = _Rarity_ChanceOfSkippingHeroFind_ifThisHeroSelected;
        }
    }
}
