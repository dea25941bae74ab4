using FendeMex.BeachBattle.PVPBattleDisplay;
using FendeMex.BeachBattle.PVPBattleDisplay.PVP_LossHandler;

namespace FendeMex.Annalytics.Flurry
{
    //This event covers the required end of stage metrics for PVP
    class OnFinishPVP
    {
        /// <summary>
        /// PVP completion goes through the loss handler rather than Common.DoCommon.
        /// </summary>
        static internal void DoFinishPVP(Player player)
        {

          PVPLossHandling.OnPVPComplete(player);
            
        }
    }
}
