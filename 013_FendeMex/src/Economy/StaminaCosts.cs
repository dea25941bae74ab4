/*
 * Computes the stamina price of a play from the town index band and the wave, capped at 10.
 */
namespace FendeMex.Economy
{
    class StaminaCosts
    {
        internal static int StartingStamina = 5;

        public int GetCostForPlay(bool IsLandBattle, int TownIndex, int Wave)
        {
            int Cost = 1;
            if (TownIndex < 10)
            {
                Cost = 1;
            }
            else if (TownIndex < 18)
            {
                Cost = 2;
            }
            else
            {
                Cost = 3;
            }
            // A non-zero wave adds wave + 2 to the town cost: town 12, wave 3 gives 2 + 5 = 7, and
            // town 20, wave 8 gives 13, cut to 10.
            if (Wave != 0) //0 = one run thru
            {
                Cost += (Wave + 2);
            }

            if (Cost > 10)
            {
                Cost = 10;
            }

            return Cost;
        }

        public void StminaLevel()
        {
        }
    }
}
