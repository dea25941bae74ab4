namespace FendeMex.Annalytics.Flurry
{
    //This event covers the required end of stage metrics for stage
    //types LAND and OCEAN(PREY) - PVP uses the OnPVPComplete Event.
    class OnEndStage
    {
        static internal void PlayerFinishedLandBattle()
        {
            
        }

        /// <summary>
        /// Ocean stages trigger the common player snapshot; land battles go through
        /// PlayerFinishedLandBattle instead.
        /// </summary>
        static internal void PlayerFinishedOceanStage(Player player)
        {
            Common.DoCommon(player);
        }
    }
}
