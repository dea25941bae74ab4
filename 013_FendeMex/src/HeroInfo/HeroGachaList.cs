/*
 * Picks a random hero for the Black Hand gacha in two stages: a roll chooses a rarity tier, then a
 * uniform pick chooses a hero from that tier's list. CreateHeros fills the four static tier lists
 * on first use, and getHeroFromRareGachaList calls it before every roll. The tier cutoffs are
 * shared static fields compared against one roll. The caller can raise the lowest allowed tier so
 * that lower tiers cannot come out. The tier actually drawn is handed back through a ref parameter
 * along with the hero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FendeMex.Gashapon;
using BlackHandGachaGenerator = FendeMex.Gashapon.BlackHandGachaGenerator;

namespace FendeMex.HeroInfo
{
    class HeroGachaList
    {
        /// <summary>
        /// Hero pools per tier stay null until CreateHeros runs, and the ultra-rare list doubles as
        /// the flag that all four pools exist.
        /// </summary>
        internal static List<HEROTYPE> UltraRareheroesThatCanBeFoundInTheBlackHandGacha;
        internal static List<HEROTYPE> VeryRareheroesThatCanBeFoundInTheBlackHandGacha;
        internal static List<HEROTYPE> RareheroesThatCanBeFoundInTheBlackHandGacha;
        internal static List<HEROTYPE> NormalheroesThatCanBeFoundInTheBlackHandGacha;

        internal static int Normal = 100;//Regular luck
        /// <summary>
        /// Rare, VeryRare and UltraRare are upper cutoffs on the roll, not separate weights, and
        /// they must stay ascending (UltraRare &lt; VeryRare &lt; Rare) or a tier's band
        /// disappears. Rare and VeryRare also set the roll range when a higher floor is forced.
        /// </summary>
        internal static int Rare = 50;
        internal static int VeryRare = 30;
        internal static int UltraRare = 10;

        internal static void CreateHeros()
        {
            // Only the first call builds the lists, so later calls return at once and never add
            // duplicate entries.
            if (UltraRareheroesThatCanBeFoundInTheBlackHandGacha == null)
            {
                // Hero location data is set up first if it has not been set up yet.
                if (HeroLocations.herolocation_Info == null)
                {
                    HeroLocations.SetUpHeroLocations();
                }

                UltraRareheroesThatCanBeFoundInTheBlackHandGacha = new List<HEROTYPE>();
                UltraRareheroesThatCanBeFoundInTheBlackHandGacha.Add(HEROTYPE.TheodorTheFriendly);
                UltraRareheroesThatCanBeFoundInTheBlackHandGacha.Add(HEROTYPE.VioletWaiola);
                UltraRareheroesThatCanBeFoundInTheBlackHandGacha.Add(HEROTYPE.Gacha_Hercules);
                UltraRareheroesThatCanBeFoundInTheBlackHandGacha.Add(HEROTYPE.Gacha_JotunnFrostKnight);
                UltraRareheroesThatCanBeFoundInTheBlackHandGacha.Add(HEROTYPE.Gacha_BoreasNorthWind);
                UltraRareheroesThatCanBeFoundInTheBlackHandGacha.Add(HEROTYPE.SharpArrowYaegar);
                UltraRareheroesThatCanBeFoundInTheBlackHandGacha.Add(HEROTYPE.MaarkuGodOfWar);
                UltraRareheroesThatCanBeFoundInTheBlackHandGacha.Add(HEROTYPE.EV_SongTheCultivar);
                UltraRareheroesThatCanBeFoundInTheBlackHandGacha.Add(HEROTYPE.EV_PoyMalusDomestica);

                VeryRareheroesThatCanBeFoundInTheBlackHandGacha = new List<HEROTYPE>();
                VeryRareheroesThatCanBeFoundInTheBlackHandGacha.Add(HEROTYPE.FafnirOfGreed);
                VeryRareheroesThatCanBeFoundInTheBlackHandGacha.Add(HEROTYPE.GalinaOfSerenity);
                VeryRareheroesThatCanBeFoundInTheBlackHandGacha.Add(HEROTYPE.PrincessValda);
                VeryRareheroesThatCanBeFoundInTheBlackHandGacha.Add(HEROTYPE.BrunhildOfArmor);
                VeryRareheroesThatCanBeFoundInTheBlackHandGacha.Add(HEROTYPE.PiperKokopelli);
                VeryRareheroesThatCanBeFoundInTheBlackHandGacha.Add(HEROTYPE.BorghildThePoisoner);
                VeryRareheroesThatCanBeFoundInTheBlackHandGacha.Add(HEROTYPE.ShieldMaidenLagertha);

                RareheroesThatCanBeFoundInTheBlackHandGacha = new List<HEROTYPE>();
                RareheroesThatCanBeFoundInTheBlackHandGacha.Add(HEROTYPE.Mustachio);
                RareheroesThatCanBeFoundInTheBlackHandGacha.Add(HEROTYPE.LaelTheMighty);
                RareheroesThatCanBeFoundInTheBlackHandGacha.Add(HEROTYPE.HeydarTheLion);

                NormalheroesThatCanBeFoundInTheBlackHandGacha = new List<HEROTYPE>();
                NormalheroesThatCanBeFoundInTheBlackHandGacha.Add(HEROTYPE.RagnarTheVulgar);

            }
        }

        /// <summary>
        /// ForceThisRarityDropTypeOrBetter sets the lowest tier allowed, and raritytype receives
        /// the tier actually drawn, which may be higher. A floor other than the four handled values
        /// returns HEROTYPE.None and leaves raritytype as it was passed in.
        /// </summary>
        internal static HEROTYPE getHeroFromRareGachaList(BlackHandGachaGenerator.RarityDropType ForceThisRarityDropTypeOrBetter, ref BlackHandGachaGenerator.RarityDropType raritytype)
        {
            CreateHeros();
            HEROTYPE returnHeroTypeType = HEROTYPE.None;
            if (ForceThisRarityDropTypeOrBetter == BlackHandGachaGenerator.RarityDropType.Normal)
            {
                // Assuming Rnd.Next excludes its upper bound, as System.Random does, the roll is
                // 0–99. Tested in ascending order, it splits as 0–10 ultra rare (11 values), 11–30
                // very rare, 31–50 rare and 51–99 normal. Each test only forms a band because the
                // lower cutoffs are checked first.
                int percent = Game1.Rnd.Next(0, 100);

                if (percent <= UltraRare)//Less than or equal to 10% chance, so 10%
                {
                    returnHeroTypeType=GetUltraRareHero();
                    raritytype = BlackHandGachaGenerator.RarityDropType.UltraRare;
                }
                else if (percent <=VeryRare)//Between 10% and 30%
                {
                    returnHeroTypeType = getVeryRareHero();
                    raritytype = BlackHandGachaGenerator.RarityDropType.VeryRare;
                }
                else if (percent <= Rare)//Between 30% and 50%
                {
                    returnHeroTypeType = getrareHero();
                    raritytype = BlackHandGachaGenerator.RarityDropType.Rare;
                }
                else//50%-100%
                {
                    returnHeroTypeType = getNormalHero();
                    raritytype = BlackHandGachaGenerator.RarityDropType.Normal;
                }
            }
            else if (ForceThisRarityDropTypeOrBetter == BlackHandGachaGenerator.RarityDropType.Rare)
            {
                // The range shrinks to the Rare cutoff, which removes the normal band: over 0–49,
                // a roll of 0–10 gives ultra rare, 11–30 very rare and 31–49 rare.
                int percent = Game1.Rnd.Next(0, Rare);
                if (percent <= UltraRare)//Less than or equal to 10% chance
                {
                    returnHeroTypeType = GetUltraRareHero();
                    raritytype = BlackHandGachaGenerator.RarityDropType.UltraRare;
                }
                else if (percent <= VeryRare)//Between 10% and 30%
                {
                    returnHeroTypeType = getVeryRareHero();
                    raritytype = BlackHandGachaGenerator.RarityDropType.VeryRare;
                }
                else//Between 30% and 50%
                {
                    returnHeroTypeType = getrareHero();
                    raritytype = BlackHandGachaGenerator.RarityDropType.Rare;
                }
            }
            else if (ForceThisRarityDropTypeOrBetter == BlackHandGachaGenerator.RarityDropType.VeryRare)
            {
                // Over 0–29, a roll of 0–10 gives ultra rare and 11–29 very rare.
                int percent = Game1.Rnd.Next(0, VeryRare);

                if (percent <= UltraRare)//Less than or equal to 10% chance, so 10%
                {
                    returnHeroTypeType = GetUltraRareHero();
                    raritytype = BlackHandGachaGenerator.RarityDropType.UltraRare;
                }
                else//Between 10% and 30%
                {
                    returnHeroTypeType = getVeryRareHero();
                    raritytype = BlackHandGachaGenerator.RarityDropType.VeryRare;
                }
            }
            else if (ForceThisRarityDropTypeOrBetter == BlackHandGachaGenerator.RarityDropType.UltraRare)
            {
                // No roll is needed when only the top tier is allowed.
                returnHeroTypeType = GetUltraRareHero();
                raritytype = BlackHandGachaGenerator.RarityDropType.UltraRare;
            }
                    return returnHeroTypeType;
        }

        internal static HEROTYPE getNormalHero()
        {
            // Uniform index into the tier list, which is null until CreateHeros has run. The
            // normal pool holds one hero, so this always returns RagnarTheVulgar.
            int randomIndex = Game1.Rnd.Next(0, NormalheroesThatCanBeFoundInTheBlackHandGacha.Count);
            return NormalheroesThatCanBeFoundInTheBlackHandGacha[randomIndex];
        }
        internal static HEROTYPE getrareHero()
        {
            int randomIndex = Game1.Rnd.Next(0, RareheroesThatCanBeFoundInTheBlackHandGacha.Count);
            return RareheroesThatCanBeFoundInTheBlackHandGacha[randomIndex];
        }
        internal static HEROTYPE getVeryRareHero()
        {
            int randomIndex = Game1.Rnd.Next(0, VeryRareheroesThatCanBeFoundInTheBlackHandGacha.Count);
            return VeryRareheroesThatCanBeFoundInTheBlackHandGacha[randomIndex];
        }
        internal static HEROTYPE GetUltraRareHero()
        {
            int randomIndex = Game1.Rnd.Next(0, UltraRareheroesThatCanBeFoundInTheBlackHandGacha.Count);
            return UltraRareheroesThatCanBeFoundInTheBlackHandGacha[randomIndex];
        }
     
    }
}
