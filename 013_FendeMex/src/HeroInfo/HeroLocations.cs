/*
 * Builds a fixed table of location data for each hero, spreads it into per-town hero lists, and
 * answers which heroes a town offers at a given wave. SetUpHeroLocations fills the shared static
 * array from a switch over the hero type, with one slot per hero index. GetHerosForGacha creates
 * that array if it is still null, then copies each placed hero into a run of neighbouring towns
 * among this instance's 25 town buckets before asking one town's bucket for a hero.
 * getallheroesForThisTown reuses those buckets and filters them by each hero's wave window.
 */
using System;
using System.Collections.Generic;
using FendeMex.Game.World.Data;

namespace FendeMex.HeroInfo
{
    /// <summary>
    /// Holds two levels of state: the static table is shared by every instance, while each instance
    /// builds its own town buckets the first time either public method runs.
    /// </summary>
    class HeroLocations
    {
        /// <summary>
        /// Indexed by the hero type cast to int and null until SetUpHeroLocations runs, which
        /// GetHerosForGacha triggers if it is still null; calling SetUpHeroLocations again replaces
        /// the whole array.
        /// </summary>
        internal static HeroLocationInfo[] herolocation_Info = null;
        /// <summary>
        /// One HeroesPerTown for each town index from 0 to 24; both public methods test it for null
        /// to decide whether the buckets still need building.
        /// </summary>
        HeroesPerTown[] HeroesByTown;

        /// <summary>
        /// Allocates a 90-slot array and fills each slot whose index matches a listed hero type,
        /// leaving any index with no matching case at its default. Every entry passes six ints to
        /// HeroLocationInfo, and that constructor decides what they mean.
        /// </summary>
        internal static void SetUpHeroLocations()
        {
            // The size fixes how many hero indices both this table and the later per-town pass
            // cover; a hero type whose numeric value is 90 or more gets no entry.
            herolocation_Info = new HeroLocationInfo[90];
            for (int i = 0; i < herolocation_Info.Length; i++)
            {
                // Each loop index is cast to the hero type enum, so an entry lands at the slot
                // equal to that hero's numeric enum value.
                switch((HEROTYPE)i)
                {
                    case HEROTYPE.EricBloodaxe:
                        // Every argument is 0 here, unlike the rows that pass -1 throughout.
                        herolocation_Info[i] = new HeroLocationInfo(0, 0, 0, 0, 0, 0);
                        break;

                    case HEROTYPE.SweynForkbeard:
                        herolocation_Info[i] = new HeroLocationInfo(-1, -1, -1, -1, -1, -1);
                        break;

                    case HEROTYPE.TrogdoorTheBold:
                        herolocation_Info[i] = new HeroLocationInfo(0, 4, 13, 3, 60, 50);
                        break;

                    case HEROTYPE.RagnarTheVulgar:
                        herolocation_Info[i] = new HeroLocationInfo(0, 4, 6, 3, 75, 65);
                        break;

                    case HEROTYPE.BorisOfBeard:
                        herolocation_Info[i] = new HeroLocationInfo(0, 3, 8, 2, 80, 50);
                        break;

                    case HEROTYPE.ThorOfLightning:
                        herolocation_Info[i] = new HeroLocationInfo(2, 5, 16, 1, 50, 10);
                        break;

                    case HEROTYPE.Poseidon:
                        herolocation_Info[i] = new HeroLocationInfo(3, 6, 8, 1, 50, 10);
                        break;

                    case HEROTYPE.CharlotteBraids:
                        herolocation_Info[i] = new HeroLocationInfo(0, -1, 9, 4, 75, 85);
                        break;

                    case HEROTYPE.OldorTwinSwords:
                        herolocation_Info[i] = new HeroLocationInfo(1, 4, 2, 4, 60, 70);
                        break;

                    case HEROTYPE.ColinTheAcurate:
                        herolocation_Info[i] = new HeroLocationInfo(0, 5, 17, 4, 65, 70);
                        break;

                    case HEROTYPE.BjornIronside:
                        herolocation_Info[i] = new HeroLocationInfo(2, 5, 18, 2, 65, 35);
                        break;

                    case HEROTYPE.BobelixTheLarge:
                        herolocation_Info[i] = new HeroLocationInfo(1, 4, 7, 3, 50, 50);
                        break;

                    case HEROTYPE.TheodorTheFriendly:
                        herolocation_Info[i] = new HeroLocationInfo(3, 5, 13, 3, 50, 10);
                        break;

                    case HEROTYPE.LaelTheMighty:
                        herolocation_Info[i] = new HeroLocationInfo(0, 3, 15, 3, 70, 60);
                        break;

                    case HEROTYPE.HackettTheUgly:
                        herolocation_Info[i] = new HeroLocationInfo(0, 3, 14, 4, 60, 75);
                        break;

                    case HEROTYPE.EdgarLongSpear:
                        herolocation_Info[i] = new HeroLocationInfo(0, -1, 5, 5, 80, 95);
                        break;

                    case HEROTYPE.UkritTheSupreme:
                        herolocation_Info[i] = new HeroLocationInfo(4, -1, 13, 2, 80, 10);
                        break;

                    case HEROTYPE.VioletWaiola:
                        herolocation_Info[i] = new HeroLocationInfo(4, 7, 21, 1, 90, 8);
                        break;

                    case HEROTYPE.ZikmundTheVictorious:
                        herolocation_Info[i] = new HeroLocationInfo(2, 5, 4, 3, 55, 60);
                        break;

                    case HEROTYPE.FafnirOfGreed:
                        herolocation_Info[i] = new HeroLocationInfo(3, -1, 6, 2, 50, 25);
                        break;

                    case HEROTYPE.IcarusOfPeace:
                        herolocation_Info[i] = new HeroLocationInfo(0, -1, 19, 5, 60, 85);
                        break;

                    case HEROTYPE.GalinaOfSerenity:
                        herolocation_Info[i] = new HeroLocationInfo(0, 4, 21, 1, 75, 20);
                        break;

                    case HEROTYPE.PrincessValda:
                        herolocation_Info[i] = new HeroLocationInfo(1, 5, 22, 3, 55, 30);
                        break;

                    case HEROTYPE.SharpArrowYaegar:
                        herolocation_Info[i] = new HeroLocationInfo(4, -1, 14, 1, 85, 5);
                        break;

                    case HEROTYPE.KacperTreasureHunter:
                        herolocation_Info[i] = new HeroLocationInfo(4, 7, 23, 2, 75, 10);
                        break;

                    case HEROTYPE.EgilOverlord:
                        herolocation_Info[i] = new HeroLocationInfo(0, -1, 24, 3, 65, 60);
                        break;

                    case HEROTYPE.MaarkuGodOfWar:
                        herolocation_Info[i] = new HeroLocationInfo(3, -1, 12, 1, 90, 5);
                        break;

                    case HEROTYPE.DivineProtectorAsmundr:
                        herolocation_Info[i] = new HeroLocationInfo(5, -1, 22, 1, 80, 5);
                        break;

                    case HEROTYPE.HelmetHjalmar:
                        herolocation_Info[i] = new HeroLocationInfo(3, 7, 15, 4, 55, 35);
                        break;

                    case HEROTYPE.BrunhildOfArmor:
                        herolocation_Info[i] = new HeroLocationInfo(0, -1, 25, 3, 70, 25);
                        break;

                    case HEROTYPE.PiperKokopelli:
                        herolocation_Info[i] = new HeroLocationInfo(2, -1, 10, 2, 70, 20);
                        break;

                    //Event only
                    case HEROTYPE.EV_WestWindZephyrus:
                        herolocation_Info[i] = new HeroLocationInfo(-1, -1, -1, -1, -1, -1);
                        break;

                    //Event only
                    case HEROTYPE.EV_PrincessVolva:
                        herolocation_Info[i] = new HeroLocationInfo(-1, -1, -1, -1, -1, -1);
                        break;

                    case HEROTYPE.ShakaMulu:
                        herolocation_Info[i] = new HeroLocationInfo(3, -1, 1, 3, 60, 35);
                        break;

                    //Gacha only
                    case HEROTYPE.Gacha_Hercules:
                        // Unlike the rows that are -1 throughout, the gacha rows keep 5 as the
                        // last argument and pass -1 for the first five.
                        herolocation_Info[i] = new HeroLocationInfo(-1, -1, -1, -1, -1, 5);
                        break;

                    //Event only
                    case HEROTYPE.EV_Virgo:
                        herolocation_Info[i] = new HeroLocationInfo(-1, -1, -1, -1, -1, -1);
                        break;

                    case HEROTYPE.HorusNebra:
                        herolocation_Info[i] = new HeroLocationInfo(2, -1, 4, 1, 85, 5);
                        break;

                    //Event only
                    case HEROTYPE.EV_HaconGrizzlebeard:
                        herolocation_Info[i] = new HeroLocationInfo(-1, -1, -1, -1, -1, -1);
                        break;

                    case HEROTYPE.Mustachio:
                        herolocation_Info[i] = new HeroLocationInfo(1, 4, 16, 4, 60, 45);
                        break;

                    //Event only
                    case HEROTYPE.EV_SagittariusChiron:
                        herolocation_Info[i] = new HeroLocationInfo(-1, -1, -1, -1, -1, -1);
                        break;

                    //Event
                    case HEROTYPE.EV_SurtrBringerOfRagnarok:
                        herolocation_Info[i] = new HeroLocationInfo(-1, -1, -1, -1, -1, -1);
                        break;

                    //GC
                    case HEROTYPE.Gacha_JotunnFrostKnight:
                        herolocation_Info[i] = new HeroLocationInfo(-1, -1, -1, -1, -1, 5);
                        break;

                    case HEROTYPE.HeydarTheLion:
                        herolocation_Info[i] = new HeroLocationInfo(2, 5, 20, 3, 70, 35);
                        break;

                    //GC
                    case HEROTYPE.Gacha_BoreasNorthWind:
                        herolocation_Info[i] = new HeroLocationInfo(-1, -1, -1, -1, -1, 5);
                        break;

                    //Event
                    case HEROTYPE.EV_ThemisLibra:
                        herolocation_Info[i] = new HeroLocationInfo(-1, -1, -1, -1, -1, -1);
                        break;

                    //Event
                    case HEROTYPE.EV_Pisces:
                        herolocation_Info[i] = new HeroLocationInfo(-1, -1, -1, -1, -1, -1);
                        break;

                    //Event
                    case HEROTYPE.EV_Scorpio:
                        herolocation_Info[i] = new HeroLocationInfo(-1, -1, -1, -1, -1, -1);
                        break;

                    //Event
                    case HEROTYPE.EV_GeminiPollux:
                        herolocation_Info[i] = new HeroLocationInfo(-1, -1, -1, -1, -1, -1);
                        break;

                    //Event
                    case HEROTYPE.EV_GeminiCastor:
                        herolocation_Info[i] = new HeroLocationInfo(-1, -1, -1, -1, -1, -1);
                        break;

                    //Event
                    case HEROTYPE.EV_Aries:
                        herolocation_Info[i] = new HeroLocationInfo(-1, -1, -1, -1, -1, -1);
                        break;

                    //Event
                    case HEROTYPE.EV_Taurus:
                        herolocation_Info[i] = new HeroLocationInfo(-1, -1, -1, -1, -1, -1);
                        break;

                    //Event
                    case HEROTYPE.EV_Capricorn:
                        herolocation_Info[i] = new HeroLocationInfo(-1, -1, -1, -1, -1, -1);
                        break;

                    //Event
                    case HEROTYPE.EV_Cancer:
                        herolocation_Info[i] = new HeroLocationInfo(-1, -1, -1, -1, -1, -1);
                        break;

                    //Event
                    case HEROTYPE.EV_Aquarius:
                        herolocation_Info[i] = new HeroLocationInfo(-1, -1, -1, -1, -1, -1);
                        break;

                    //Event
                    case HEROTYPE.EV_Medusa:
                        herolocation_Info[i] = new HeroLocationInfo(-1, -1, -1, -1, -1, -1);
                        break;


                    case HEROTYPE.SpikeBallOlek:
                        herolocation_Info[i] = new HeroLocationInfo(2, -1, 11, 3, 60, 60);
                        break;

                    case HEROTYPE.VanceOfTheMoors:
                        herolocation_Info[i] = new HeroLocationInfo(2, -1, 23, 4, 50, 45);
                        break;

                    case HEROTYPE.BorghildThePoisoner:
                        herolocation_Info[i] = new HeroLocationInfo(3, -1, 15, 2, 50, 35);
                        break;

                    //PR
                    case HEROTYPE.PR_DaveRodden:
                        herolocation_Info[i] = new HeroLocationInfo(-1, -1, -1, -1, -1, -1);
                        break;

                    //PR
                    case HEROTYPE.PR_QueenThornbjorg:
                        herolocation_Info[i] = new HeroLocationInfo(-1, -1, -1, -1, -1, -1);
                        break;

                    //PR
                    case HEROTYPE.PR_CurlyHornKari:
                        herolocation_Info[i] = new HeroLocationInfo(-1, -1, -1, -1, -1, -1);
                        break;

                    //PR
                    case HEROTYPE.PR_Vermundr:
                        herolocation_Info[i] = new HeroLocationInfo(-1, -1, -1, -1, -1, -1);
                        break;

                    //PR
                    case HEROTYPE.PR_SinfjotliWolfHide:
                        herolocation_Info[i] = new HeroLocationInfo(-1, -1, -1, -1, -1, -1);
                        break;

                    //PR
                    case HEROTYPE.PR_HakiSeaKing:
                        herolocation_Info[i] = new HeroLocationInfo(-1, -1, -1, -1, -1, -1);
                        break;

                    //PR
                    case HEROTYPE.PR_HagbardSeaKing:
                        herolocation_Info[i] = new HeroLocationInfo(-1, -1, -1, -1, -1, -1);
                        break;

                    //PR
                    case HEROTYPE.PR_HalfdanRagnarsson:
                        herolocation_Info[i] = new HeroLocationInfo(-1, -1, -1, -1, -1, -1);
                        break;


                    case HEROTYPE.BlacksmithRegin:
                        herolocation_Info[i] = new HeroLocationInfo(5, -1, 21, 3, 60, 10);
                        break;

                    case HEROTYPE.ShieldMaidenLagertha:
                        herolocation_Info[i] = new HeroLocationInfo(1, -1, 13, 3, 60, 30);
                        break;

                    //PR
                    case HEROTYPE.PR_BerserkirHaraldr:
                        herolocation_Info[i] = new HeroLocationInfo(-1, -1, -1, -1, -1, -1);
                        break;

                    //PR
                    case HEROTYPE.PR_AlfhildrLightElf:
                        herolocation_Info[i] = new HeroLocationInfo(-1, -1, -1, -1, -1, -1);
                        break;

                    //EV
                    case HEROTYPE.EV_SantosClaws:
                        herolocation_Info[i] = new HeroLocationInfo(-1, -1, -1, -1, -1, -1);
                        break;

                    //PR
                    case HEROTYPE.PR_FasTheDruid:
                        herolocation_Info[i] = new HeroLocationInfo(-1, -1, -1, -1, -1, -1);
                        break;

                    //PR
                    case HEROTYPE.PR_ErikTheRed:
                        herolocation_Info[i] = new HeroLocationInfo(-1, -1, -1, -1, -1, -1);
                        break;


                    //PR
                    case HEROTYPE.PR_Eddie:
                        herolocation_Info[i] = new HeroLocationInfo(-1, -1, -1, -1, -1, -1);
                        break;

                    //PR
                    case HEROTYPE.PR_VidarFighterInWoods:
                        herolocation_Info[i] = new HeroLocationInfo(-1, -1, -1, -1, -1, -1);
                        break;

                    //PR
                    case HEROTYPE.PR_FlygjurGuardianSpirit:
                        herolocation_Info[i] = new HeroLocationInfo(-1, -1, -1, -1, -1, -1);
                        break;

                    //PR
                    case HEROTYPE.PR_KingVikarr:
                        herolocation_Info[i] = new HeroLocationInfo(-1, -1, -1, -1, -1, -1);
                        break;

                    //PR
                    case HEROTYPE.PR_JotunStarkadder:
                        herolocation_Info[i] = new HeroLocationInfo(-1, -1, -1, -1, -1, -1);
                        break;

                    //Event
                    case HEROTYPE.EV_SongTheCultivar:
                        herolocation_Info[i] = new HeroLocationInfo(-1, -1, -1, -1, -1, -1);
                        break;

                    //Event
                    case HEROTYPE.EV_PoyMalusDomestica:
                        herolocation_Info[i] = new HeroLocationInfo(-1, -1, -1, -1, -1, -1);
                        break;

                    //Event
                    case HEROTYPE.EV_SiebjornWulfmangler:
                        herolocation_Info[i] = new HeroLocationInfo(-1, -1, -1, -1, -1, -1);
                        break;

                    //PR
                    case HEROTYPE.PR_Kelso:
                        herolocation_Info[i] = new HeroLocationInfo(-1, -1, -1, -1, -1, -1);
                        break;

                    //PR
                    case HEROTYPE.PR_CharlesBarkley:
                        herolocation_Info[i] = new HeroLocationInfo(-1, -1, -1, -1, -1, -1);
                        break;

                    //PR
                    case HEROTYPE.PR_Lemon:
                        herolocation_Info[i] = new HeroLocationInfo(-1, -1, -1, -1, -1, -1);
                        break;

                    //Event
                    case HEROTYPE.EV_Coco:
                        herolocation_Info[i] = new HeroLocationInfo(-1, -1, -1, -1, -1, -1);
                        break;

                    //PR
                    case HEROTYPE.PR_Klo:
                        herolocation_Info[i] = new HeroLocationInfo(-1, -1, -1, -1, -1, -1);
                        break;

                    //PR
                    case HEROTYPE.PR_Heimdallr:
                        herolocation_Info[i] = new HeroLocationInfo(-1, -1, -1, -1, -1, -1);
                        break;

                    //PR
                    case HEROTYPE.PR_Skaukatts:
                        herolocation_Info[i] = new HeroLocationInfo(-1, -1, -1, -1, -1, -1);
                        break;

                    //Event
                    case HEROTYPE.EV_ChickenLicken:
                        herolocation_Info[i] = new HeroLocationInfo(-1, -1, -1, -1, -1, -1);
                        break;

                    //Event
                    case HEROTYPE.EV_DogHero:
                        herolocation_Info[i] = new HeroLocationInfo(-1, -1, -1, -1, -1, -1);
                        break;


                }
            }

        }


        /// <summary>
        /// Does no work; HeroesByTown stays null until getallheroesForThisTown or GetHerosForGacha
        /// first runs.
        /// </summary>
        public HeroLocations()
        {
        }

        /// <summary>
        /// Returns every hero placed in the given town whose wave window contains Wave. If the
        /// buckets are missing it builds them first through GetHerosForGacha.
        /// </summary>
        public List<HEROTYPE> getallheroesForThisTown(TownName townname, int Wave)
        {
            List<HEROTYPE> herolist = new List<HEROTYPE>();

            if (HeroesByTown == null)
            {
                // Called only so that it builds HeroesByTown; the hero it returns is discarded.
                GetHerosForGacha(townname, Wave);
            }

            // The town enum value is used directly as the bucket index, so it must lie between 0
            // and 24 or the array lookup throws IndexOutOfRangeException.
            int townindex = (int)townname;

            for (int i = 0; i < HeroesByTown[townindex].HerosInThisTown.Count; i++)
            {
                // A hero is kept when StartingWave <= Wave and either Wave < EndingWave or
                // EndingWave is -1, which leaves the window open-ended. Example: with StartingWave
                // 3 and EndingWave 10, waves 3 through 9 are kept and wave 10 is dropped; with
                // EndingWave -1, every wave from 3 on is kept.
                if (Wave >= HeroesByTown[townindex].HerosInThisTown[i].StartingWave)
                {
                    if (Wave < HeroesByTown[townindex].HerosInThisTown[i].EndingWave || HeroesByTown[townindex].HerosInThisTown[i].EndingWave == -1)
                    {
                        // The stored hero index is cast back to the hero type, matching the enum
                        // cast used when the table was filled.
                        herolist.Add((HEROTYPE)HeroesByTown[townindex].HerosInThisTown[i].HeroIndexeFoundInThisTown);
                    }
                }
            }

            return herolist;
        }

        /// <summary>
        /// Builds the per-town buckets on the first call, then returns as an int the hero that the
        /// given town's bucket picks for Wave. Later calls on the same instance skip the build and
        /// reuse the buckets, so they do not see changes made to the static table after that point.
        /// </summary>
        public int GetHerosForGacha(TownName townname, int Wave)
        {
            int herotype = -1;

            if (HeroesByTown == null)
            {
                // The static table is built here only if it does not exist yet, so the per-town
                // pass below has entries to read.
                if (herolocation_Info == null)
                {
                    SetUpHeroLocations();
                }

                //working out the herochance per town here
                //this will be done once..

                HeroesByTown = new HeroesPerTown[25];
                // Every town gets a bucket object before any heroes are added, so towns that no
                // hero reaches still hold a bucket rather than null.
                for (int i = 0; i < HeroesByTown.Length; i++)
                {
                    HeroesByTown[i] = new HeroesPerTown();
                }

                for (int i = 0; i < herolocation_Info.Length; i++)
                { 

                    // A MainTownIndex of -1 puts the hero in no town bucket at all.
                    if (herolocation_Info[i].MainTownIndex != -1)
                    {
                        // Adds the hero to every town from MainTownIndex - TownRange to
                        // MainTownIndex + TownRange inclusive. Example: MainTownIndex 2 and
                        // TownRange 3 give j from -1 to 5; the bounds check drops -1, so towns 0
                        // to 5 get the hero. TownRange 0 places the hero only in its main town,
                        // and a negative TownRange starts j past the end so the hero is added
                        // nowhere.
                        for (int j = herolocation_Info[i].MainTownIndex - herolocation_Info[i].TownRange; j < herolocation_Info[i].MainTownIndex + herolocation_Info[i].TownRange + 1; j++)
                        {
                            // Clips the spread to the 25 existing towns, so heroes near either end
                            // reach fewer towns instead of indexing out of range.
                            if (j > -1 && j < HeroesByTown.Length)
                            {
                                // Each town gets its own entry, which carries the hero's index,
                                // weight, rarity and wave window in the order the entry
                                // constructor expects.
                                HeroesByTown[j].HerosInThisTown.Add(new Locations.HeroInfoForThisEntry(i, herolocation_Info[i].RartyWeight, herolocation_Info[i].Rarity, herolocation_Info[i].StartingWave, herolocation_Info[i].EndingWave));
                            }
                        }
                    }
                }
            }

            // The choice of hero for this wave is left to the town's GetHero, and the town enum
            // must again lie between 0 and 24 to index the buckets.
            herotype = (int)HeroesByTown[(int)townname].GetHero(Wave);

            return herotype ;
        }
    }
}
