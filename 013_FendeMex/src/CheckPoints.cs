/*
 * Decides whether a town index in a wave is a checkpoint, using an ordered chain of rules followed
 * by wave-0 overrides for indices 9 and 10.
 */
using System.Linq;

namespace FendeMex
{
    class CheckPoints
    {
        /// <summary>
        /// For wave 0, the checkpoints within indices 0 to 24 are 0 to 6, 8, 10, 12, 14, 19 and 24;
        /// index 9 is turned off by the override. In other waves, only indices whose remainder mod
        /// 5 is 4 qualify, such as 4, 9 and 24.
        /// </summary>
        internal static bool IsThisAcheckPoint(int TownIndex, int Wave)
        {
            bool is_checkpoint = false;

            if (Wave == 0 && TownIndex == 0)
            {
                is_checkpoint = true;

                
            }
            else if (TownIndex == 25 - 1) // 25 IS THE CORRECT AMOUNT
            {
                // this is a check point
                is_checkpoint = true;
            }

            // first few are auto-assigned
            else if (Wave == 0 && TownIndex < 5)
            {
                is_checkpoint = true;
            }
            else if (Wave == 0 && TownIndex == 5)
            {
                is_checkpoint = true;
            }
            else if (Wave == 0 && TownIndex < 10 && TownIndex % 2 == 0)
            {
                is_checkpoint = true;
            }
            else if (Wave == 0 && TownIndex == 12)
            {
                is_checkpoint = true;
            }
            else if (Wave == 0 && TownIndex == 2)
            {
                is_checkpoint = true;
            }
            else if (TownIndex % 5 == 4)
            {
                is_checkpoint = true;
            }

            // these are checkpoints resulting from the above, altered to be caught with the statements above
            if (Wave == 0)
            {
              if (TownIndex == 9)
                {
                    is_checkpoint = false;
                }
              if (TownIndex == 10)
                {
                    is_checkpoint = true;
                }
              if (TownIndex == 11)
                {
                }
            }

            
            return is_checkpoint;



        }
    }
}
