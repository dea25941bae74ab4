
/*
 * Counts hero events with a step of 1 per call through GpgsMain.SubmitGPGS_Event. The methods take
 * no arguments and hold no state, so nothing here checks whether a hero is new or a duplicate; the
 * caller decides which counters to bump, and a new hero counts toward both totals only if both
 * methods are called.
 */
namespace FendeMex.Annalytics.gpgs
{
    class Gpgs_Heroes
    {
        //1 Event That we do when we assign a hero.
        internal static void AssignedPrimaryHero()
        {
            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACHCount3_NumberOfTimesAssignedPrimaryHero", 1);
        }



        internal static void HeroesFoundTotal_IncludingDuplicates()
        {
            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_Metric_TotalNumberOfHeroes", 1);
        }

        //2) New Hero only
        internal static void TotalUniqueHeroesUnlocked()
        {
            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_Metric_TotalNumberOfUniqueHeroes", 1);
        }


        internal static void eventHeroesFoundFromLandBattleGacha()
        {
            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_Metric_eventHeroFoundFromLandBattleGacha", 1);
        }

        internal static void eventHeroPruchasedFromGhostShip()
        {
            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_Metric_eventHeroPurchased", 1);
        }
    }
}
