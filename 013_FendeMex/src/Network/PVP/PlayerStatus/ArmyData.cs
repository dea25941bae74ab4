/*
 * Stores the CurrentOponent passed to SetUpArmyData in a private field; OpponentDataPack holds one
 * of these.
 */
using FendeMex.Boats;
using FendeMex.PVPRaid.Oponent;

namespace FendeMex.Network.PVP.PlayerStatus
{
    internal class ArmyData
    {
        public void SetUpArmyData(CurrentOponent _playersarmy)
        {
            playersarmy = _playersarmy;
        }

        private CurrentOponent playersarmy;
    }
}
