/*
 * Gives the training view a randomly chosen localized intro line and a line to show after a
 * purchase. Each kind of line draws its index from a static RandomizeRepeatLimiter fed by
 * Game1.Rnd; the limiters are created on first use and keep their state across calls. After the
 * pick, the intro has a 1-in-100 chance of becoming text 755, but the first intro call always
 * returns text 756. A purchase line is drawn from five texts for a full upgrade and ten for a
 * sub-purchase.
 */
using SEngine;
using SEngine.Objects;
using Localization = SEngine.Localization;

namespace FendeMex.LandBattles.SiegeTower.UpgadeSiegeTower.ManagerSiegeTowerView.TrainingView
{
    class TrainingViewTextGetter
    {
        /// <summary>
        /// Static, so the limiter state is shared by all callers for the whole run.
        /// </summary>
        static RandomizeRepeatLimiter randomizerForIntro;
        static RandomizeRepeatLimiter randomizerForPurchase;
        static RandomizeRepeatLimiter randomizerForSubPurchase;

        internal static string GetIntroText()
        {
            // True only on the call that creates the limiter, which marks the very first intro
            // request.
            bool Purges = false;
            if (randomizerForIntro == null)
            {
                Purges = true;
                randomizerForIntro = new RandomizeRepeatLimiter(10, 10);
            }

            // Text 744 is kept if the index matches no case.
            string introString = Localization.Localization.GetText(744);

            switch (randomizerForIntro.GetNextIndex(Game1.Rnd))
            {
                case 0: introString = Localization.Localization.GetText(745); break;
                case 1: introString = Localization.Localization.GetText(746); break;
                case 2: introString = Localization.Localization.GetText(747); break;
                case 3: introString = Localization.Localization.GetText(748); break;
                case 4: introString = Localization.Localization.GetText(749); break;
                case 5: introString = Localization.Localization.GetText(750); break;
                case 6: introString = Localization.Localization.GetText(751); break;
                case 7: introString = Localization.Localization.GetText(752); break;
                case 8: introString = Localization.Localization.GetText(753); break;
                case 9: introString = Localization.Localization.GetText(754); break;
            }


            // Next(0, 100) returns 0 to 99, so this replaces the pick one time in a hundred. It
            // runs before the first-call check, so text 756 still wins on the first call.
            if (Game1.Rnd.Next(0, 100) == 0)
            {
                //1% chance
                introString = Localization.Localization.GetText(755);
            }
            if (Purges)
            {
                introString = Localization.Localization.GetText(756);
            }

            return introString;
        }



        internal static string getPurchasedText(bool WasUpgrade)
        {
            if (randomizerForPurchase == null)
            {
                // Both purchase limiters are created together, and the null check looks only at
                // randomizerForPurchase.
                randomizerForPurchase = new RandomizeRepeatLimiter(5, 5);
                randomizerForSubPurchase = new RandomizeRepeatLimiter(10,10);
            }


            // Text 744 is returned if the chosen index has no case.
            string TextPurchasedString = Localization.Localization.GetText(744);

            if (WasUpgrade)
            {
                switch (randomizerForPurchase.GetNextIndex(Game1.Rnd))
                {
                    case 0: TextPurchasedString = Localization.Localization.GetText(757); break;
                    case 1: TextPurchasedString = Localization.Localization.GetText(758); break;
                    case 2: TextPurchasedString = Localization.Localization.GetText(759); break;
                    case 3: TextPurchasedString = Localization.Localization.GetText(760); break;
                    case 4: TextPurchasedString = Localization.Localization.GetText(761); break;
                }
            }
            else
            {
                switch (randomizerForSubPurchase.GetNextIndex(Game1.Rnd))
                {
                    case 0: TextPurchasedString = Localization.Localization.GetText(762); break;
                    case 1: TextPurchasedString = Localization.Localization.GetText(763); break;
                    case 2: TextPurchasedString = Localization.Localization.GetText(764); break;
                    case 3: TextPurchasedString = Localization.Localization.GetText(765); break;
                    case 4: TextPurchasedString = Localization.Localization.GetText(766); break;
                    case 5: TextPurchasedString = Localization.Localization.GetText(767); break;
                    case 6: TextPurchasedString = Localization.Localization.GetText(768); break;
                    case 7: TextPurchasedString = Localization.Localization.GetText(769); break;
                    case 8: TextPurchasedString = Localization.Localization.GetText(770); break;
                    case 9: TextPurchasedString = Localization.Localization.GetText(771); break;
                }
            }

            return TextPurchasedString;
        }


    }
}
