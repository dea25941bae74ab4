/*
 * Builds the display text for a hero in the recruitment detail view. For a dead hero it picks one
 * of four localized templates and fills in the hero's type name, using a shared, lazily created
 * RandomizeRepeatLimiter fed by Game1.Rnd. For an undiscovered hero it returns one fixed localized
 * string.
 */
using System;
using FendeMex.HeroInfo;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Objects;
using SEngine.Localization;
using Localization = SEngine.Localization;

namespace FendeMex.TownMenu.Recruitment.Heroes.HeroDetailView
{
    class DeadHeroData
    {
        static RandomizeRepeatLimiter randomizerForText;
        internal static String GetDeatHearoString(HEROTYPE herotype)
        {
            // The limiter is static, so it is created on the first call and its state carries over
            // between every later call.
            if (randomizerForText == null)
            {
                randomizerForText = new RandomizeRepeatLimiter(4, 4);
            }

            String HeroName = HeroNames.GetHeroTypeToString(herotype);
            String ReturnString = "";
            int NextIndex = randomizerForText.GetNextIndex(Game1.Rnd);
            // Any index other than 0 to 3 falls through every case and returns the empty string.
            switch (NextIndex)
            {
                case 0:
                    ReturnString = String.Format(SEngine.Localization.Localization.GetText( 1573), HeroName);
                    break;
                case 1:
                    ReturnString = String.Format(SEngine.Localization.Localization.GetText(1574), HeroName);
                    break;
                case 2:
                    ReturnString = String.Format(SEngine.Localization.Localization.GetText(1575), HeroName);
                    break;
                case 3:
                    ReturnString = String.Format(SEngine.Localization.Localization.GetText(1576), HeroName);
                    break;
            }

            return ReturnString;
        }

        internal static String GetUndiscoveredHeroString(HEROTYPE herotype)
        {
            String HeroName = SEngine.Localization.Localization.GetText(1577);


            return HeroName;
        }
    }
}
