/*
 * Chooses the localized lines shown on the hero quarters screen. The intro line follows how many
 * hero quarters upgrades the player has bought, wrapped into twenty lines, except on the very
 * first call, which always shows a fixed opening line. Purchase lines are drawn from one of two
 * pools of five, one for a completed upgrade and one for a partial purchase, each with its own
 * RandomizeRepeatLimiter. All three limiters are static and created lazily, so their state is
 * shared by every caller for the life of the process.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using SEngine.Localization;
using SEngine.Objects;

namespace FendeMex.LandBattles.SiegeTower.UpgadeSiegeTower.ManagerSiegeTowerView.HeroView
{
    class HeroText
    {
        /// <summary>
        /// Stays null until the first GetIntroText call; that null check is what marks the first
        /// call.
        /// </summary>
        static RandomizeRepeatLimiter randomizerForIntro;

        /// <summary>
        /// Created together with randomizerForSubPurchase the first time getPurchasedText runs.
        /// </summary>
        static RandomizeRepeatLimiter randomizerForPurchase;

        static RandomizeRepeatLimiter randomizerForSubPurchase;

        /// <summary>
        /// Reads player.siegetowerstatus to pick the line, so the same purchase count always gives
        /// the same text, apart from the first call.
        /// </summary>
        internal static string GetIntroText(Player player) 
        {
            bool IsFirstTime = false;

            if (randomizerForIntro == null)
            {
                IsFirstTime = true;
                randomizerForIntro = new RandomizeRepeatLimiter(5, 5);
            }

            // Text 744 is the fallback; every remainder 0 to 19 replaces it, and a negative
            // purchase count gives a negative remainder in C#, which matches no case and so keeps
            // 744.
            string StringToreturn = Localization.GetText(744);

            int TextIndex = randomizerForIntro.GetNextIndex(Game1.Rnd);

            TextIndex = player.siegetowerstatus.GetHeroQuartersUpgradePurchased();

            // Wraps counts of 20 and above, for example 23 purchases gives 23 % 20 = 3 and text
            // 851.
            TextIndex %= 20;

            switch (TextIndex)
            {
                case 0:
                    {
                        StringToreturn = Localization.GetText(848);
                    } break;
                case 1:
                    {
                        StringToreturn = Localization.GetText(849);
                    } break;
                case 2:
                    {
                        StringToreturn = Localization.GetText(850);
                    } break;
                case 3:
                    {
                        StringToreturn = Localization.GetText(851);
                    } break;
                case 4:
                    {
                        StringToreturn = Localization.GetText(852);
                    } break;
                case 5:
                    {
                        StringToreturn = Localization.GetText(853);
                    } break;
                case 6:
                    {
                        StringToreturn = Localization.GetText(854);
                    } break;
                case 7:
                    {
                        StringToreturn = Localization.GetText(855);
                    } break;
                case 8:
                    {
                        StringToreturn = Localization.GetText(856);
                    } break;
                case 9:
                    {
                        StringToreturn = Localization.GetText(857);
                    } break;
                case 10:
                    {
                        StringToreturn = Localization.GetText(858);
                    } break;
                case 11:
                    {
                        StringToreturn = Localization.GetText(859);
                    } break;
                case 12:
                    {
                        StringToreturn = Localization.GetText(860);
                    } break;
                case 13:
                    {
                        StringToreturn = Localization.GetText(861);
                    } break;
                case 14:
                    {
                        StringToreturn = Localization.GetText(862);
                    } break;
                case 15:
                    {
                        StringToreturn = Localization.GetText(863);
                    } break;
                case 16:
                    {
                        StringToreturn = Localization.GetText(864);
                    } break;
                case 17:
                    {
                        StringToreturn = Localization.GetText(865);
                    } break;
                case 18:
                    {
                        StringToreturn = Localization.GetText(866);
                    } break;
                case 19:
                    {
                        StringToreturn = Localization.GetText(867);
                    } break;
            }

            // Overrides whatever was chosen above with text 868, but only on the call that created
            // the intro limiter; every later call skips this.
            if (IsFirstTime)
            {
                StringToreturn = Localization.GetText(868);
            }

            return StringToreturn;
        }

        /// <summary>
        /// WasUpgrade picks the pool: true draws from texts 869 to 873, false from 874 to 878.
        /// </summary>
        internal static string getPurchasedText(bool WasUpgrade) 
        {
            // Only randomizerForPurchase is checked, but both purchase limiters are created in
            // this block, so after the first call neither is null.
            if (randomizerForPurchase == null)
            {
                randomizerForPurchase = new RandomizeRepeatLimiter(5, 5);
                randomizerForSubPurchase = new RandomizeRepeatLimiter(5, 5);
            }

            // Text 744 remains only if a limiter returns an index outside 0 to 4.
            string StringToreturn = Localization.GetText(744);;

            if (WasUpgrade)
            {
                int TextIndex = randomizerForPurchase.GetNextIndex(Game1.Rnd);
                switch (TextIndex)
                {
                    case 0:
                        {
                            StringToreturn = Localization.GetText(869);
                        } break;
                    case 1:
                        {
                            StringToreturn = Localization.GetText(870);
                        } break;
                    case 2:
                        {
                            StringToreturn = Localization.GetText(871);
                        } break;
                    case 3:
                        {
                            StringToreturn = Localization.GetText(872);
                        } break;
                    case 4:
                        {
                            StringToreturn = Localization.GetText(873);
                        } break;
                }
            }
            else
            {
                // The partial-purchase pool draws from its own limiter, so its index sequence is
                // separate from the upgrade pool's.
                int TextIndex = randomizerForSubPurchase.GetNextIndex(Game1.Rnd);
                switch (TextIndex)
                {
                    case 0:
                        {
                            StringToreturn = Localization.GetText(874);
                        } break;
                    case 1:
                        {
                            StringToreturn = Localization.GetText(875);
                        } break;
                    case 2:
                        {
                            StringToreturn = Localization.GetText(876);
                        } break;
                    case 3:
                        {
                            StringToreturn = Localization.GetText(877);
                        } break;
                    case 4:
                        {
                            StringToreturn = Localization.GetText(878);
                        } break;
                }
            }

            return StringToreturn;
        }
    }
}
