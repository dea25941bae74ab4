/*
 * Computes the cost of a weapon merge from a success percentage and the weapon's current level.
 * Costs are based at 20 percent, and each point above that adds a level-dependent amount.
 */
using FendeMex.Weapons;

namespace FendeMex.Economy
{
    class WeaponMergePercentages
    {

        internal static Weapon MWeaponTypeToMerge;
        internal static int CurrentLevelOfWeapon;

        internal static int MergeMaxSuccessRate = 75;

        /// <summary>
        /// Assumes percentage is always 20
        /// </summary>
        internal static int GetWeaponBaseCost(Weapon weapon, int Level)
        {
            return GetCostForThisPercent(20, Level);
        }

        /// <summary>
        /// Please hardwire when using (for instance 20 for all 20 percents)
        /// </summary>
        internal static int GetCostForThisPercent(int Percent, int CurrentLevelWeapon)
        {


            // Prices the next level. Example: level 2 at 40 percent becomes level 3, giving 300 +
            // 20 × 25 + 100 = 900.
            CurrentLevelWeapon++;

            int IncrementalCost = CurrentLevelWeapon * 100;
            

            int Multiplier = 25;

            // Levels above 5 after the increment keep the default multiplier of 25; a percentage
            // below 20 lowers the cost.
            switch(CurrentLevelWeapon)
            {
                case 1:
                    Multiplier = 10;
                    break;
                case 2:
                    Multiplier = 15;
                    break;
                case 3:
                    Multiplier = 25;
                    break;
                case 4:
                    Multiplier = 50;
                    break;
                case 5:
                    Multiplier = 75;
                    break;
                default:
                    break;
            }

            IncrementalCost += (Percent - 20) * Multiplier;
            IncrementalCost += 100; //Specifically for THIS merge..

            return IncrementalCost;
        }

        /// <summary>
        /// For special use
        /// </summary>
        internal static int GetCostForThisPercent(int Percent)
        {
            // Uses the static CurrentLevelOfWeapon, which must be set before this is called.
            return GetCostForThisPercent(Percent, CurrentLevelOfWeapon);
        }
    }
}
