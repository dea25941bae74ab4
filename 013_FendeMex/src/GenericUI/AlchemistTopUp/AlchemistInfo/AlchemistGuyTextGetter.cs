/*
 * Picks the alchemist's localized line, choosing among five variants for each affordability case.
 * Each case has its own repeat-limiting randomizer. An optional localized suffix is appended when
 * the cheaper-over-time flag is on.
 */
using SEngine.Localization;
using SEngine.Objects;
namespace FendeMex.GenericUI.AlchemistTopUp.AlchemistInfo
{
    class AlchemistGuyTextGetter
    {

        static RandomizeRepeatLimiter randomizerForAlchemistText;
        static RandomizeRepeatLimiter randomizerForAlchemistTextNotAfford;

        internal static string GetAlchemistSTringForInfo(bool CanAfford)
        {
            // Text 438 is the default, and it stays the result whenever the afford branch draws
            // index 0.
            string returnstring = Localization.GetText(438);



            // Only one field is checked, but both randomizers are created together on the first
            // call, so both exist from then on. They are static, so repeat limiting carries across
            // calls.
            if (randomizerForAlchemistText == null)
            {

                randomizerForAlchemistTextNotAfford = new RandomizeRepeatLimiter(5, 5);
                randomizerForAlchemistText = new RandomizeRepeatLimiter(5, 5);
            }

            if (CanAfford)
            {
                // Indices 0 to 4 map to texts 438 to 442, with 0 keeping the default.
                int nextone = randomizerForAlchemistText.GetNextIndex(Game1.Rnd);
                switch (nextone)
                {
                    case 0:
                        break;
                    case 1:
                        returnstring = Localization.GetText(439);
                        break;
                    case 2:
                        returnstring = Localization.GetText(440);
                        break;
                    case 3:
                        returnstring = Localization.GetText(441);
                        break;
                    case 4:
                        returnstring = Localization.GetText(442);
                        break;
                }
                 
            }
            else
            {
                // Indices 0 to 4 map to texts 443 to 447, replacing the default in every listed
                // case.
                int nextone = randomizerForAlchemistTextNotAfford.GetNextIndex(Game1.Rnd);
                switch (nextone)
                {
                    case 0:
                        returnstring = Localization.GetText(443);
                        break;
                    case 1:
                        returnstring = Localization.GetText(444);
                        break;
                    case 2:
                        returnstring = Localization.GetText(445);
                        break;
                    case 3:
                        returnstring = Localization.GetText(446);
                        break;
                    case 4:
                        returnstring = Localization.GetText(447);
                        break;
                }

            }

            // The suffix goes after whichever line was chosen, for both affordability cases.
            if (FlagSettings.LetAlchemistGetCHeaperOverTime)
            {
                returnstring += Localization.GetText(448);
            }

            return returnstring;
        }
    }
}
