/*
 * Gives the strategist view a randomly chosen localized intro line and a line to show after a
 * purchase. Each kind of line draws its index from a static RandomizeRepeatLimiter fed by
 * Game1.Rnd; the limiters are created on first use and keep their state across calls. The first
 * intro call always returns text 783. A purchase line is drawn from six texts for a full upgrade
 * and ten for a sub-purchase. Two of the sub-purchase lines put in the player's display name or a
 * random friend's name.
 */
using System;
using SEngine;
using SEngine.Objects;
using System.Linq;
using Localization = SEngine.Localization;

namespace FendeMex.LandBattles.SiegeTower.UpgadeSiegeTower.ManagerSiegeTowerView.StrategistView
{
    class StartegicText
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

            // Text 744 is returned when the index matches no case that assigns text; case 11, for
            // example, keeps it.
            string introString = Localization.Localization.GetText(744);

            switch (randomizerForIntro.GetNextIndex(Game1.Rnd))
            {
                case 0: introString = Localization.Localization.GetText(772); break;
                case 1: introString = Localization.Localization.GetText(773); break;
                case 2: introString = Localization.Localization.GetText(774); break;
                case 3: introString = Localization.Localization.GetText(775); break;
                case 4: introString = Localization.Localization.GetText(776); break;
                case 5: introString = Localization.Localization.GetText(777); break;
                case 6: introString = Localization.Localization.GetText(778); break;
                case 7: introString = Localization.Localization.GetText(779); break;
                case 8: introString = Localization.Localization.GetText(780); break;
                case 9: introString = Localization.Localization.GetText(781); break;
                case 10: introString = Localization.Localization.GetText(782); break;
                case 11: break;
            }

            // Applied after GetNextIndex, so the limiter still advances on the first call even
            // though its pick is replaced.
            if (Purges)
            {
                introString = Localization.Localization.GetText(783);
            }

            return introString;
        }


        internal static string getPurchasedText(bool WasUpgrade, Player player)
        {
            // Both purchase limiters are created together, and the null check looks only at
            // randomizerForPurchase.
            if (randomizerForPurchase == null)
            {
                randomizerForPurchase = new RandomizeRepeatLimiter(6, 6);
                randomizerForSubPurchase = new RandomizeRepeatLimiter(10,10);
            }


            // Text 744 is returned if the chosen index has no case.
            string TextPurchasedString = Localization.Localization.GetText(744);


            if (WasUpgrade)
            {
                switch (randomizerForPurchase.GetNextIndex(Game1.Rnd))
                {
                    case 0: TextPurchasedString = Localization.Localization.GetText(784); break;
                    case 1: TextPurchasedString = Localization.Localization.GetText(785); break;
                    case 2: TextPurchasedString = Localization.Localization.GetText(786); break;
                    case 3: TextPurchasedString = Localization.Localization.GetText(787); break;
                    case 4: TextPurchasedString = Localization.Localization.GetText(788); break;
                    case 5: TextPurchasedString = Localization.Localization.GetText(789); break;
                }

                
            }
            else
            {
                switch (randomizerForSubPurchase.GetNextIndex(Game1.Rnd))
                {


                    case 0: TextPurchasedString = Localization.Localization.GetText(790); break;
                    case 1: TextPurchasedString = Localization.Localization.GetText(791); break;
                    case 2: TextPurchasedString = Localization.Localization.GetText(792); break;
                    case 3: TextPurchasedString = Localization.Localization.GetText(793); break;
                    case 4: TextPurchasedString = Localization.Localization.GetText(794); break;
                    case 5: TextPurchasedString = Localization.Localization.GetText(795); break;
                    case 6:
                        {
                            // Text 796 is the fallback name, used until the player has set a
                            // display name.
                            string myName = Localization.Localization.GetText(796);

                            if (player.socialData.DisplayNameHasBeenSet)
                            {
                                myName = player.socialData.GetMainDisplayName();
                            }

                            // The name is put into text 797 through string.Format, so that text
                            // needs a {0} placeholder.
                            TextPurchasedString = string.Format(Localization.Localization.GetText(797), myName); break;
                        }
                    case 7:
                        {
                            string TextFriendlyString = "";

                            // Next's upper bound is exclusive, so with 3 friends the index is 0, 1
                            // or 2. With no friends this case returns text 801, the same as case
                            // 8.
                            if (player.friendslist.friends.Count > 0)
                            {
                                TextFriendlyString = player.friendslist.friends[Game1.Rnd.Next(0, player.friendslist.friends.Count)].CurrentDisplayName;

                                // Text 799 comes first, followed by text 800 with the friend's
                                // name formatted into it.
                                TextPurchasedString = Localization.Localization.GetText(799) + string.Format(Localization.Localization.GetText(800), TextFriendlyString); break;
                            }
                            else
                            {
                                //no friends.
                                TextPurchasedString = Localization.Localization.GetText(801); break;
                            }
                        }
                    case 8: TextPurchasedString = Localization.Localization.GetText(801); break;
                    case 9: TextPurchasedString = Localization.Localization.GetText(802); break;
                }
            }


            return TextPurchasedString;
        }
    }
}
