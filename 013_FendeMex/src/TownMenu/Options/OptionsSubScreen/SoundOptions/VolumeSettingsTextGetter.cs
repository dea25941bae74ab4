/*
 * Picks one of several localized lines for the volume screen's valkyrie, using a shared randomizer
 * created on the first call.
 */
using SEngine.Localization;
using SEngine.Objects;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.SoundOptions
{
    class VolumeSettingsTextGetter
    {
        /// <summary>
        /// Static and created on first use, so the same instance serves every call.
        /// </summary>
        static RandomizeRepeatLimiter randomizerForAliveText;

        internal static string GetVolumeSettings()
        {
            if (randomizerForAliveText == null)
            {
                randomizerForAliveText = new RandomizeRepeatLimiter(10, 10);
            }

            // Text 1614 is the fallback, returned when the index is not between 0 and 8. Indices 0
            // to 8 map in order to texts 1615 to 1623.
            string Val = Localization.GetText(1614);

            // The randomizer draws from Game1.Rnd and was built with arguments 10 and 10.
            switch (randomizerForAliveText.GetNextIndex(Game1.Rnd))
            {
                case 0:
                    Val = Localization.GetText(1615);
                    break;
                case 1:
                    Val = Localization.GetText(1616);
                    break;
                case 2:
                    Val = Localization.GetText(1617);
                    break;
                case 3:
                    Val = Localization.GetText(1618);
                    break;
                case 4:
                    Val = Localization.GetText(1619);
                    break;
                case 5:
                    Val = Localization.GetText(1620);
                    break;
                case 6:
                    Val = Localization.GetText(1621);
                    break;
                case 7:
                    Val = Localization.GetText(1622);
                    break;
                case 8:
                    Val = Localization.GetText(1623);
                    break;
            }

            return Val;
        }
    }
}
