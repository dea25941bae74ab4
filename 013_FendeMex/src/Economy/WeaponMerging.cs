/*
 * Decides whether a weapon merge succeeds and records the outcome in the player's stats. The base
 * roll comes from the player's check-in system. Several rules can then turn a failure into a
 * success: enough earlier tries for the target level, being among the player's first few merges,
 * or a long run of failures.
 */
namespace FendeMex.Economy
{
    class WeaponMerging
    {

        internal static bool TryTomergeweapon(int Percentage, int LevelAimingFor, int NumberOfPreviousTries, 
            PlayerStats stats, Achievements_tlv achievements, Player player)
        {
            bool success = false;

            // Percentage is used only for this base roll.
            success = player.checkInSystem.GetMergeResult(Percentage);

            //If the gamblers controller didn't create a successful seed, we can roll it for them
            if (!success)
            {
                // A failed roll is forced through once the tries exceed the level's threshold:
                // more than 3, 6, 7, 10 or 15 for levels 1 to 5. Other levels get no such
                // guarantee.
                switch (LevelAimingFor)
                {
                    case 1:

                        if (NumberOfPreviousTries > 3)
                        {
                            success = true;
                        }

                        break;
                    case 2:

                        if (NumberOfPreviousTries > 6)
                        {
                            success = true;
                        }

                        break;
                    case 3:

                        if (NumberOfPreviousTries > 7)
                        {
                            success = true;
                        }

                        break;
                    case 4:

                        if (NumberOfPreviousTries > 10)
                        {
                            success = true;
                        }

                        break;
                    case 5:

                        if (NumberOfPreviousTries > 15)
                        {
                            success = true;
                        }

                        break;

                }

            }

            // The player's first ever merge always succeeds. While fewer than four merges have
            // succeeded, a failure gets a one-in-three rescue, since Next(0, 3) returns 0, 1 or 2.
            if (stats.TotalWeaponsMergedSuccessfully == 0)
            {
                success = true;
            }
            else if (stats.TotalWeaponsMergedSuccessfully < 4)
            {

                if (!success)
                {

                    if (Game1.Rnd.Next(0, 3) == 0)
                    {
                        success = true;
                    }

                }


            }



            // After more than four consecutive failures, a failure gets a one-in-three rescue;
            // from seven onward it always succeeds.
            if (stats.TotalConsecutiveWeaponMergeFails > 4)
            {

                if (!success)
                {
                    if (Game1.Rnd.Next(0, 3) == 0 || stats.TotalConsecutiveWeaponMergeFails >= 7)
                    {
                        success = true;
                    }

                }

            }



            // A success raises the success count before the achievement call, so the achievement
            // sees the new total, and it clears the failure streak. A failure only raises
            // TotalWeaponMergesFailed.
            if (success)
            {
                ++stats.TotalWeaponsMergedSuccessfully;

                stats.TotalConsecutiveWeaponMergeFails = 0;

                achievements.hasForgedAweapon(stats.TotalWeaponsMergedSuccessfully, LevelAimingFor);

            }
            else
            {
                ++stats.TotalWeaponMergesFailed;

                

            }


            return success;
        }
    }
}
