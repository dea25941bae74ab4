/*
 * Supplies the recruit character's tutorial prompts, store-status lines and a randomly chosen
 * greeting, all as localization lookups. The two tutorial methods take a step index from the
 * caller and choose between two texts. The greeting goes through a static RandomizeRepeatLimiter
 * created on first use. While the Valentine's flag is set, the greeting is replaced by one of
 * seven literal lines.
 */
using System;
using SEngine.Objects;
using Localization = SEngine.Localization;

namespace FendeMex.VikingCharacters.VillagePeople.RecruitGuy
{
    class RecruitGuyIntroText
    {
         
        /// <summary>
        /// Static, so every GetMainIntroText call reuses the same limiter; it is null until the
        /// first call.
        /// </summary>
        static RandomizeRepeatLimiter randomizerForIntroText;
        /// <summary>
        /// Only index 1 selects text 2420; 0, 2 and higher, and negative values all return 2419.
        /// </summary>
        internal static string GetTextForEquipWeaponTutorial(int Index)
        {
            string cini_st = SEngine.Localization.Localization.GetText(2419);
            if (Index == 1)
            {
                cini_st = SEngine.Localization.Localization.GetText(2420);
            }
            return cini_st;
        }

        /// <summary>
        /// Unlike the weapon variant, this tests Index &gt; 0, so every positive step returns 2422
        /// and zero or negative returns 2421.
        /// </summary>
        internal static string GetTextForEquipHeroTortial(int Index)
        {
            string cini_st = SEngine.Localization.Localization.GetText(2421);
            if (Index > 0)
            {
                cini_st = SEngine.Localization.Localization.GetText(2422);
            }
            return cini_st;
        }

        internal static string getRecruitmentStoreClosedText()
        {
            return SEngine.Localization.Localization.GetText(2423);
        }

        internal static string getRecruitmentStoreJustEquipedFirstWeapon()
        {
            return SEngine.Localization.Localization.GetText(2424);
        }
        internal static string GetMainIntroText()
        {
            string cini_st = "";
            // Built lazily on the first greeting, with 11 for both arguments.
            if (randomizerForIntroText == null)
            {
                randomizerForIntroText = new RandomizeRepeatLimiter(11, 11);
            }
            // Cases 0 to 10 map in order onto texts 2425 to 2435, so index n gives 2425 + n; for
            // example, index 4 gives 2429.
            int randy = randomizerForIntroText.GetNextIndex(Game1.Rnd);
            switch (randy)
            {
                case 0:
                    {
                        cini_st = SEngine.Localization.Localization.GetText(2425); 
                        break;
                    }
                case 1:
                    {
                        cini_st = SEngine.Localization.Localization.GetText(2426); 
                        break;
                    }
                case 2:
                    {
                        cini_st = SEngine.Localization.Localization.GetText(2427); 
                        break;
                    }
                case 3:
                    {
                        cini_st = SEngine.Localization.Localization.GetText(2428); 
                        break;
                    }
                case 4:
                    {
                        cini_st = SEngine.Localization.Localization.GetText(2429); 
                        break;
                    }
                case 5:
                    {
                        cini_st = SEngine.Localization.Localization.GetText(2430); 
                        break;
                    }
                case 6:
                    {
                        cini_st = SEngine.Localization.Localization.GetText(2431); 
                        break;
                    }
                case 7:
                    {
                        cini_st = SEngine.Localization.Localization.GetText(2432); 
                        break;
                    }
                case 8:
                    {
                        cini_st = SEngine.Localization.Localization.GetText(2433); 
                        break;
                    }
                case 9:
                    {
                        cini_st = SEngine.Localization.Localization.GetText(2434); 
                        break;
                    }
                case 10:
                    {
                        cini_st = SEngine.Localization.Localization.GetText(2435); 
                        break;
                    }
            }
            // The limiter has already been advanced above, so its pick is used up even when this
            // branch discards it and draws from Game1.Rnd instead.
            if (GameFlags.IsValentines)
            {
                // Seven cases, 0 to 6, follow. They are literal English strings, not localization
                // ids, so they replace the localized greeting whatever language is active.
                randy = Game1.Rnd.Next(0, 7);
                switch (randy)
                {
                    case 0: { cini_st = "You know what I love in this romantic time of year, fighting our enemies! I love a good fight."; break; }
                    case 1: { cini_st = "Craft yourself a special weapon this valentines and show your love of defeating your enemies."; break; }
                    case 2: { cini_st = "Are you feeling romantic? well I am not! all the feelings people have makes them less interested in fighting! and that means I don't get as much business."; break; }
                    case 3: { cini_st = "This is the time when all our enemies are sharing gifts of love and having overpriced meals in overbooked restaurants. So now we should strike while their defences are down!"; break; }
                    case 4: { cini_st = "Vikings is Love....Vikings is Life."; break; }
                    case 5: { cini_st = "I think we can feel love for different things. I feel love for battle and defeating enemies, so I am getting into the valentines spirit in my own way."; break; }
                    case 6: { cini_st = "I am married, my wife is a fierce viking. I never see her because she is out destroying villages. She makes me very proud."; break; }
                }
            }
            return cini_st;
        }
    }

}
