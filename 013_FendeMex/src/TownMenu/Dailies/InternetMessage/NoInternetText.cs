/*
 * Picks one of five localized no-internet messages through a repeat limiter shared by all calls.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Localization;
using SEngine.Objects;
using PixelCharacter;


namespace FendeMex.TownMenu.Dailies.InternetMessage
{
    class NoInternetText
    {
        static RandomizeRepeatLimiter randomizerForDeathText;

        internal static string GetNoInternetTextGetter()
        {
            if (randomizerForDeathText == null)
            {
                // Created on first use and kept in a static field, so its history carries across
                // calls.
                randomizerForDeathText = new RandomizeRepeatLimiter(5, 5);
            }

            int random = randomizerForDeathText.GetNextIndex(Game1.Rnd);
            // Default text, kept when the limiter returns an index outside 0 to 4.
            string TextToSay = Localization.GetText(2142);
            switch (random)
            {
                case 0:
                    TextToSay = Localization.GetText(2143);
                    break;
                case 1:
                    TextToSay = Localization.GetText(2144);
                    break;
                case 2:
                    TextToSay = Localization.GetText(2145);
                    break;
                case 3:
                    TextToSay = Localization.GetText(2146);
                    break;
                case 4:
                    TextToSay = Localization.GetText(2147);
                    break;
            }

            return TextToSay;
        }
    }
}
