/*
 * Decides whether a land battle pull finds a hero, using a lazily created HeroLocations table
 * shared by both static methods. It returns a hero the player has never found as the hero itself.
 * A hero already known becomes hero stones, counted by a lazily created HSData.
 */
using System.Collections.Generic;
using FendeMex.HeroInfo;
using FendeMex.Game.World.Data;
using FendeMex.GenericUI;
using FendeMex.LootUsage;
using FendeMex.Gashapon.BlackHandGachaGenerator;
using FendeMex.TownMenu.RoutePicker;
namespace FendeMex.Gashapon.HeroGacha
{
    class heroGachaCalculator
    {
        static HeroLocations herolocations;
        static HSData hsdata;

        internal static List<HEROTYPE> GetAllheroesFromThisTown(TownName townname, int Wave)
        {
            if (herolocations == null)
            {
                herolocations = new HeroLocations();
            }

            return herolocations.getallheroesForThisTown(townname, Wave);

        }

        internal static HEROTYPE GetTypeOfHeroForThisBeach(TownName townname, Player player, int Wave, out bool IsHeroStone, out int HeroStones)
        {
            HeroStones = 0;
            IsHeroStone = false;
            HEROTYPE herotype = HEROTYPE.None;

            if (FlagSettings.SkipTutorial)
            {

            } else
            {
                // Without the tutorial skip, raids 0, 1 and 2 never yield a hero.
                if (player.stats.TotalRaidsAttempted < 2)
                {
                    return herotype;
                }

                if (player.stats.TotalRaidsAttempted == 2)
                {
                    return herotype;
                }

            }

            if (herolocations == null)
            {
                herolocations = new HeroLocations();
            }

          

            bool CheckForHero = false;

            if (FlagSettings.IgnoreReplenshmentOfTownForHeroFinding)
            {

            }

           

            // The 50 percent gate only counts during a land battle; the next check clears it
            // otherwise.
            if (Game1.Rnd.Next(0, 2) == 0) // only a 50% chance to even get a gacha change of finding a hero
            {
                CheckForHero = true;
            }

            if (!Game1.IsPlayingLandBattle || Game1.gamestate != GameState.LandBattle)
            {
                CheckForHero = false;
            }

            if (CheckForHero)
            {
                int herofind = herolocations.GetHerosForGacha(townname, Wave);
                // -1 and values above 90 are treated as no hero found.
                if (herofind == -1 || herofind > 90)
                {
                    herotype = HEROTYPE.None;
                    CheckForHero = false;
                }
                else
                {
                    CheckForHero = true;
                    herotype = (HEROTYPE)herofind;
                }

                if (herotype != HEROTYPE.None)
                {
                    // Only a hero never found before returns early with IsHeroStone false. Any
                    // other state gives stones instead.
                    if (player.herostatusinfo.herostatuses[(int)herotype].Getherocollectedstatus() == HeroCollectedState.NeverBeenFound)
                    {
                        return herotype;
                    }

                    IsHeroStone = true;
                    if (hsdata == null)
                    {
                        hsdata = new HSData();
                    }
                    HeroStones = hsdata.GetHSDropforHero(herotype, 0, 0, DropLocation.LandBattle_Default);
                }
            }


            return herotype;
        }
    }
}
