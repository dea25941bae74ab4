/*
 * Builds the text that the achievement page's character speaks for one achievement. The index is
 * used twice: as a position in the player's status list to learn whether the achievement is
 * earned, and cast to ACHIEVEMENT_TYPE to choose the case. Each case picks one localized text
 * while the achievement is unearned, often a goal followed by a progress count, and another once
 * earned. Several tiers share a template and differ only in the number formatted into it. A claim
 * prompt is appended last when the caller reports that a reward can be claimed.
 */
using System;
using SEngine;
using Localization = SEngine.Localization;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.AchievementDisplay.AchievementsSubSCreen
{
    class CheeveDescription
    {
        /// <summary>
        /// Callers pass CanClaimReward as true only for an earned, unclaimed entry; this method
        /// appends the prompt on the flag alone.
        /// </summary>
        internal static string GetDescription(int Index, Player player,bool CanClaimReward)
        {
            // This text is the fallback returned for any type without a case below.
            string override_copy = Localization.Localization.GetText(1760);

            // Only hasBeenEarned steers which text is chosen; the claimed state reaches the output
            // only through CanClaimReward.
            bool hasBeenEarned = player.achievements.achievemnts_Statuses[Index].HasBeenEarned;
            bool rewaardclaimed = player.achievements.achievemnts_Statuses[Index].rewardclaimed;
            // The same index picks both the status entry and the case, so the status list and
            // ACHIEVEMENT_TYPE must share the same order.
            ACHIEVEMENT_TYPE achievement_type = (ACHIEVEMENT_TYPE)Index;

            switch (achievement_type)
            {
                // Boat, Maria, wave, journey, statue and levelling cases use one fixed text per
                // state, with no numbers formatted in.
                case ACHIEVEMENT_TYPE.hasBuiltTheSecondBoat:
                    if (hasBeenEarned == false)
                    {
                        override_copy = Localization.Localization.GetText(1761);
                    }
                    else
                    {
                        override_copy = Localization.Localization.GetText(1796); ;
                    }
                    break;
                case ACHIEVEMENT_TYPE.hasBuiltTheThirdBoat:

                    if (hasBeenEarned == false)
                    {
                        override_copy = Localization.Localization.GetText(1762);
                    }
                    else
                    {
                        override_copy = Localization.Localization.GetText(1797); ;
                    }

                    break;
                case ACHIEVEMENT_TYPE.hasBuiltTheFifthBoat:

                    if (hasBeenEarned == false)
                    {
                        override_copy = Localization.Localization.GetText(1763);
                    }
                    else
                    {
                        override_copy = Localization.Localization.GetText(1798); ;
                    }

                    break;
                case ACHIEVEMENT_TYPE.hasBuiltTheTenthBoat:

                    if (hasBeenEarned == false)
                    {
                        override_copy = Localization.Localization.GetText(1764);
                    }
                    else
                    {
                        override_copy = Localization.Localization.GetText(1799); ;
                    }

                    break;
                case ACHIEVEMENT_TYPE.HasMetMaria:

                    if (hasBeenEarned == false)
                    {
                        override_copy = Localization.Localization.GetText(1765);
                    }
                    else
                    {
                        override_copy = Localization.Localization.GetText(1800); ;
                    }

                    break;
                case ACHIEVEMENT_TYPE.HasMetMariaFiftyTimes:

                    if (hasBeenEarned == false)
                    {
                        // The goal text comes first, and the taken count goes into the placeholder
                        // of the progress text that follows it.
                        override_copy = Localization.Localization.GetText(1766) + string.Format(Localization.Localization.GetText(1767), player.stats.MariaTreasureTaken);
                    }
                    else
                    {
                        override_copy = Localization.Localization.GetText(1801); ;
                    }

                    break;
                case ACHIEVEMENT_TYPE.HasCheckedInOn10DifferentDays:

                    if (hasBeenEarned == false)
                    {
                        // All four check-in tiers share goal template 1768 and progress template
                        // 1769. Example: the 25-day tier with 7 unique days checked in formats 25
                        // into the first and 7 into the second, then joins them.
                        override_copy = string.Format(Localization.Localization.GetText(1768), 10) + string.Format(Localization.Localization.GetText(1769), player.checkInSystem.TotalUniqueDaysCheckedIn);
                    }
                    else
                    {
                        // Once earned, each check-in tier has its own text and shows no progress
                        // count.
                        override_copy = Localization.Localization.GetText(1802); ;
                    }

                    break;
                case ACHIEVEMENT_TYPE.HasCheckedInOn25DifferentDays:

                    if (hasBeenEarned == false)
                    {
                        override_copy = string.Format(Localization.Localization.GetText(1768), 25) + string.Format(Localization.Localization.GetText(1769), player.checkInSystem.TotalUniqueDaysCheckedIn);
                    }
                    else
                    {
                        override_copy = Localization.Localization.GetText(1803); ;
                    }

                    break;
                case ACHIEVEMENT_TYPE.hasCheckedInOn50DifferentDays:

                    if (hasBeenEarned == false)
                    {
                        override_copy = string.Format(Localization.Localization.GetText(1768), 50) + string.Format(Localization.Localization.GetText(1769), player.checkInSystem.TotalUniqueDaysCheckedIn);
                    }
                    else
                    {
                        override_copy = Localization.Localization.GetText(1804); ;
                    }

                    break;
                case ACHIEVEMENT_TYPE.hasCheckedInOn100DifferentDays:

                    if (hasBeenEarned == false)
                    {
                        override_copy = string.Format(Localization.Localization.GetText(1768), 100) + string.Format(Localization.Localization.GetText(1769), player.checkInSystem.TotalUniqueDaysCheckedIn);
                    }
                    else
                    {
                        override_copy = Localization.Localization.GetText(1805); ;
                    }

                    break;
                case ACHIEVEMENT_TYPE.hasBeatenWave5:

                    if (hasBeenEarned == false)
                    {
                        override_copy = Localization.Localization.GetText(1776);
                    }
                    else
                    {
                        override_copy = Localization.Localization.GetText(1806); ;
                    }

                    break;
                case ACHIEVEMENT_TYPE.hasBeatenWave15:

                    if (hasBeenEarned == false)
                    {
                        override_copy = Localization.Localization.GetText(1777);
                    }
                    else
                    {
                        override_copy = Localization.Localization.GetText(1807); ;
                    }

                    break;
                case ACHIEVEMENT_TYPE.HasReachedTheSecondJourney:

                    if (hasBeenEarned == false)
                    {
                        override_copy = Localization.Localization.GetText(1778);
                    }
                    else
                    {
                        override_copy = Localization.Localization.GetText(1808); ;
                    }

                    break;
                case ACHIEVEMENT_TYPE.HasReachedTheThrirdJourney:

                    if (hasBeenEarned == false)
                    {
                        override_copy = Localization.Localization.GetText(1779);
                    }
                    else
                    {
                        override_copy = Localization.Localization.GetText(1809); ;
                    }

                    break;
                case ACHIEVEMENT_TYPE.HasReachedBuiltTheTownStatue:

                    if (hasBeenEarned == false)
                    {
                        override_copy =  Localization.Localization.GetText(1780);
                    }
                    else
                    {
                        override_copy = Localization.Localization.GetText(1810); ;
                    }

                    break;
                case ACHIEVEMENT_TYPE.HasUnlocked10Heroes:

                    if (hasBeenEarned == false)
                    {
                        // Both hero tiers share templates 1781 and 1811, formatted with 10 or 40.
                        // Unlike the check-in tiers, the earned text also takes the threshold, and
                        // no progress count is shown in either state.
                        override_copy = string.Format(Localization.Localization.GetText(1781),10);
                    }
                    else
                    {
                        override_copy = string.Format(Localization.Localization.GetText(1811),10);
                    }

                    break;
                case ACHIEVEMENT_TYPE.HasUnlocked40Heroes:

                    if (hasBeenEarned == false)
                    {
                        override_copy = string.Format(Localization.Localization.GetText(1781), 40);
                    }
                    else
                    {
                        override_copy = string.Format(Localization.Localization.GetText(1811), 40);
                    }

                    break;
                case ACHIEVEMENT_TYPE.HasLevelledUpAHero:

                    if (hasBeenEarned == false)
                    {
                        override_copy = Localization.Localization.GetText(1783);
                    }
                    else
                    {
                        override_copy = Localization.Localization.GetText(1813); ;
                    }

                    break;
                case ACHIEVEMENT_TYPE.HasLevelledUpAHeroToLevel5:

                    if (hasBeenEarned == false)
                    {
                        override_copy = Localization.Localization.GetText(1784);
                    }
                    else
                    {
                        override_copy = Localization.Localization.GetText(1814);
                    }

                    break;
                case ACHIEVEMENT_TYPE.hasCollected10UniqueWeapons:

                    if (hasBeenEarned == false)
                    {
                        // Unique-weapon tiers reuse templates 1785 and 1815 in the same way, with
                        // 10 or 50.
                        override_copy = string.Format(Localization.Localization.GetText(1785),10);
                    }
                    else
                    {
                        override_copy = string.Format(Localization.Localization.GetText(1815),10); ;
                    }

                    break;
                case ACHIEVEMENT_TYPE.hasCollected50UniqueWeapons:

                    if (hasBeenEarned == false)
                    {
                        override_copy = string.Format(Localization.Localization.GetText(1785), 50);
                    }
                    else
                    {
                        override_copy = string.Format(Localization.Localization.GetText(1815), 50); ;
                    }

                    break;
                case ACHIEVEMENT_TYPE.HasForgedAWeapon:

                    if (hasBeenEarned == false)
                    {
                        override_copy = Localization.Localization.GetText(1787);
                    }
                    else
                    {
                        override_copy = Localization.Localization.GetText(1817);
                    }

                    break;
                case ACHIEVEMENT_TYPE.HasForgedAweaponToMaximimLevel:

                    if (hasBeenEarned == false)
                    {
                        override_copy = Localization.Localization.GetText(1788);
                    }
                    else
                    {
                        override_copy = Localization.Localization.GetText(1818);
                    }

                    break;
                case ACHIEVEMENT_TYPE.HasForgedTenWeapons:

                    if (hasBeenEarned == false)
                    {
                        // Forging tiers join the threshold text to a progress text holding
                        // TotalWeaponsMergedSuccessfully; e.g. the hundred tier with 37 merges
                        // formats 100 into 1789 and 37 into 1792.
                        override_copy = string.Format(Localization.Localization.GetText(1789),10) + string.Format(Localization.Localization.GetText(1792), player.stats.TotalWeaponsMergedSuccessfully);
                    }
                    else
                    {
                        // The earned forging text takes only the threshold, not the merge count.
                        override_copy = string.Format(Localization.Localization.GetText(1819),10);
                    }

                    break;
                case ACHIEVEMENT_TYPE.HasForgedOneHundredWeapons:

                    if (hasBeenEarned == false)
                    {
                        override_copy = string.Format(Localization.Localization.GetText(1789),100) + string.Format(Localization.Localization.GetText(1792), player.stats.TotalWeaponsMergedSuccessfully);
                    }
                    else
                    {
                        override_copy = string.Format(Localization.Localization.GetText(1819), 100);
                    }

                    break;
                case ACHIEVEMENT_TYPE.HasForgedOneThousandWeapons:

                    if (hasBeenEarned == false)
                    {
                        override_copy = string.Format(Localization.Localization.GetText(1789), 1000) + string.Format(Localization.Localization.GetText(1792), player.stats.TotalWeaponsMergedSuccessfully);
                    }
                    else
                    {
                        // Only the thousand tier adds an extra text after its earned message.
                        override_copy = string.Format(Localization.Localization.GetText(1819), 1000) + Localization.Localization.GetText(1823);
                    }

                    break;
                case ACHIEVEMENT_TYPE.HasDestroyedafriendsrelic:

                    if (hasBeenEarned == false)
                    {
                        override_copy = Localization.Localization.GetText(1793);
                    }
                    else
                    {
                        override_copy = Localization.Localization.GetText(1824);
                    }

                    break;
                case ACHIEVEMENT_TYPE.HasDestroyedTenfriendsrelics:

                    if (hasBeenEarned == false)
                    {
                        // The ten-relic tier formats SmashesToFriends into a single template, with
                        // no separate goal text.
                        override_copy = string.Format(Localization.Localization.GetText(1794),player.stats.SmashesToFriends);
                    }
                    else
                    {
                        override_copy = Localization.Localization.GetText(1825);
                    }

                    break;
                case ACHIEVEMENT_TYPE.Secret_HasShownMercy:

                    if (hasBeenEarned == false)
                    {
                        override_copy = Localization.Localization.GetText(1795);
                    }
                    else
                    {
                        override_copy = Localization.Localization.GetText(1826);
                    }

                    break;
            }

            // The prompt follows whichever text was chosen, including the fallback. The + operator
            // adds no separator, so any spacing has to come from the localized strings themselves.
            if (CanClaimReward == true)
            {
                override_copy += Localization.Localization.GetText(1827);
            }

            return override_copy;
        }
    }
}
