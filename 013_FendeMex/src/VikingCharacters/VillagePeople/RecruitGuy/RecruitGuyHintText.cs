/*
 * Hands out numbered hint lines for the recruit character's hero and weapon explanations. The
 * caller keeps an index and passes it by ref. Each call returns the text for the current index,
 * advances the index by one, and raises ThisWasLastEntry when the sequence is finished so the
 * caller knows to stop. Step 2 of the hero list and step 3 of the weapon list both use the shared
 * stats text 2447.
 */
using System;
using Localization = SEngine.Localization;

namespace FendeMex.VikingCharacters.VillagePeople.RecruitGuy
{
    class RecruitGuyHintText
    {
        /// <summary>
        /// Index 0, or any value outside 1 to 5, yields text 2436. This method only ever sets
        /// ThisWasLastEntry to true, at index 5, so the caller is responsible for clearing it.
        /// </summary>
        internal static string GetHeroHintText(ref int Index, Player player,ref bool ThisWasLastEntry)
        {
            string cini_st = SEngine.Localization.Localization.GetText(2436);
            if (Index == 1)
            {
                cini_st = SEngine.Localization.Localization.GetText(2437);
            }
            if (Index == 2)
            {
                cini_st = GetStats();
            }
            if (Index == 3)
            {
                cini_st = SEngine.Localization.Localization.GetText(2438);
            } if (Index == 4)
            {
                cini_st = SEngine.Localization.Localization.GetText(2439);
            }
            if (Index == 5)
            {
                bool tmj_uidisof = false;
                // The out flag from GetThisUID chooses between the line built around the player's
                // display name (2440 + name + 2441) and the plain 2442 text; the returned id
                // itself is not kept.
                player.socialData.GetThisUID(Spring.Comms.SocialType.Facebook, out tmj_uidisof);
                if (tmj_uidisof)
                {
                    cini_st = SEngine.Localization.Localization.GetText(2440) + player.socialData.GetMainDisplayName() + SEngine.Localization.Localization.GetText(2441);
                }
                else
                {
                    cini_st = SEngine.Localization.Localization.GetText(2442);
                }
                ThisWasLastEntry = true;
            }
            Index++;
            return cini_st;
        }

        internal static string GetWeapjnsHintText(ref int Index, ref bool ThisWasLastEntry)
        {
            // Unlike the hero variant, this method clears the flag on every call. Index 4 sets it
            // with text 2446, and indexes above 4 set it while keeping the 2443 text.
            ThisWasLastEntry = false;
            string cini_st = SEngine.Localization.Localization.GetText(2443);
            if (Index == 1)
            {
                cini_st = SEngine.Localization.Localization.GetText(2444);
            }else
            if (Index == 2)
            {
                cini_st = SEngine.Localization.Localization.GetText(2445);
            }else
            if (Index == 3)
            {

                cini_st = GetStats();
            }else
            if (Index == 4)
            {
                ThisWasLastEntry = true;

                cini_st = SEngine.Localization.Localization.GetText(2446);
            } else if (Index > 4)
            {
                ThisWasLastEntry = true;
            }
            Index++;
            return cini_st;
        }

        static string GetStats()
        {
            return SEngine.Localization.Localization.GetText(2447);
        }

    }
}
