/*
 * Picks the line the boatyard character speaks after a purchase, from one of three pools: a new
 * boat, the last seat of a boat, or an ordinary seat. Each pool takes its index from its own
 * static RandomizeRepeatLimiter and maps that index to a localization key. Set player states then
 * replace the random pick. If an index falls outside a pool's cases, the fallback text fetched
 * first is returned.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using PixelCharacter;
using PixelCharacter.Speech;
using SEngine;
using SEngine.Objects;
using FendeMex.Boats;
using FendeMex.GenericUI;
using FendeMex.Economy;
using FendeMex.LandBattles.SiegeTower;
using FendeMex.LandBattles.SiegeTower.UpgadeSiegeTower.ManagerSiegeTowerView;
using FendeMex.LandBattles;

using FendeMex.VikingCharacters.VillagePeople;
using SEngine.Localization;

namespace FendeMex.TownMenu.NewBoatReveal
{
    class BoatManText
    {

        /// <summary>
        /// These limiters are static, so they persist across every reveal in the run.
        /// </summary>
        static RandomizeRepeatLimiter randomizerForNewBoatText;
        static RandomizeRepeatLimiter randomizerForLastSeatBuilt;
        static RandomizeRepeatLimiter randomizerForNewSeatText;

        //the boat can be a new boat i.e. not a seat upgrade and it can be a seat upgrade but NOT the last seat
        internal static string GetTextForBoatBuilder(bool IsNewBoat, bool IsLastSeat, Player player)
        {
            // All three limiters are created together on the first call, so testing one shows
            // whether all of them exist.
            if (randomizerForNewSeatText == null)
            {
                // The numbers here equal the case counts in the matching switches below: 12 for
                // new boats and 10 for each seat pool.
                randomizerForNewBoatText = new RandomizeRepeatLimiter(12, 12);
                randomizerForLastSeatBuilt = new RandomizeRepeatLimiter(10, 10);
                randomizerForNewSeatText = new RandomizeRepeatLimiter(10, 10);
            }


            // This fallback text is kept when no case matches.
            string text = Localization.GetText(1833);

            if (IsNewBoat == true)//we bought a new boat
            {
                int RandInt = randomizerForNewBoatText.GetNextIndex(Game1.Rnd);
                switch (RandInt)
                {
                    case 0: text = Localization.GetText(1834);break;
                    case 1: text = Localization.GetText(1835);break;
                    case 2: text = Localization.GetText(1836);break;
                    case 3: text = Localization.GetText(1837);break;
                    case 4: text = Localization.GetText(1838);break;
                    case 5: text = Localization.GetText(1839);break;
                    case 6: text = Localization.GetText(1840);break;
                    case 7: text = Localization.GetText(1841);break;
                    case 8: text = Localization.GetText(1842);break;
                    case 9: text = Localization.GetText(1843);break;
                    case 10: text = Localization.GetText(1844);break;
                    case 11: text = Localization.GetText(1845);break;
                }

                // When the player's boat data at index 2 has no seats built, this fixed line
                // replaces the random one.
                if (player.boatdatamanager.playerboatdata[2].SeatsBuilt == 0)
                {
                    text = Localization.GetText(1846);
                }
            }
            else if (IsLastSeat == true)//we bought the last seat for a boat
            {
                // This branch is reached only when IsNewBoat is false, so a new boat takes
                // precedence over IsLastSeat.
                int RandInt = randomizerForLastSeatBuilt.GetNextIndex(Game1.Rnd);

                switch (RandInt)
                {
                    case 0: text = Localization.GetText(1847);break;
                    case 1: text = Localization.GetText(1848);break;
                    case 2: text = Localization.GetText(1849);break;
                    case 3: text = Localization.GetText(1850);break;
                    case 4: text = Localization.GetText(1851);break;
                    case 5: text = Localization.GetText(1852);break;
                    case 6: text = Localization.GetText(1853);break;
                    case 7: text = Localization.GetText(1854);break;
                    case 8: text = Localization.GetText(1855);break;
                    case 9: text = Localization.GetText(1856);break;
                }

                // A player with exactly one raid attempted gets this fixed line instead of the
                // random one.
                if (player.stats.TotalRaidsAttempted == 1)
                    text = Localization.GetText(1857);
            }
            else//its a new seat, just a standard new seat being built
            {
                // Ordinary seat lines have no override, so the random pick always stands.
                int RandInt = randomizerForNewSeatText.GetNextIndex(Game1.Rnd);

                switch (RandInt)
                {
                    case 0: text = Localization.GetText(1858);break;
                    case 1: text = Localization.GetText(1859);break;
                    case 2: text = Localization.GetText(1860);break;
                    case 3: text = Localization.GetText(1861);break;
                    case 4: text = Localization.GetText(1862);break;
                    case 5: text = Localization.GetText(1863);break;
                    case 6: text = Localization.GetText(1864);break;
                    case 7: text = Localization.GetText(1865);break;
                    case 8: text = Localization.GetText(1866);break;
                    case 9: text = Localization.GetText(1867);break;
                }
            }

            return text;

        }
    }
}
