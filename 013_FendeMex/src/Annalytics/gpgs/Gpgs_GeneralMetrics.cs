/*
 * Counts one-off game metrics: each method takes no input, keeps no state and sends a fixed count
 * of 1 to its own event id through GpgsMain.SubmitGPGS_Event, so every call adds exactly one
 * occurrence.
 */
namespace FendeMex.Annalytics.gpgs
{
    class Gpgs_GeneralMetrics
    {
        internal static void PlayerattemptedToBuyBoatSeatWithNotEnoughMoney()
        {
            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_Metric_PlayerAttemptedToBuyBoatSeatWithNotEnoughMoney", 1);
        }

        internal static void PlayerattemptedToBuyBoatWithNotEnoughMoney()
        {
            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_Metric_PlayerAttemptedToBuyBoatWithNotEnoughMoney", 1);
        }

        internal static void SFXCrash()
        {
            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_Metric_SFXCrash", 1);
        }

        internal static void HasSignedInToFacebook()
        {
            // Counted under an ACH3 id, not a Metric id like its neighbours.
            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_ACH3DownloadedFacebookAchievement", 1);
        }

        internal static void GameStateManagerWasUll()
        {
            GpgsMain.SubmitGPGS_Event("YOUR_EVENT_ID_Metric_GameStateManagerWasUllAfterSetGameState", 1);
        }
    }
}
