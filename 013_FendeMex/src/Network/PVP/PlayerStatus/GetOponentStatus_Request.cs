using FendeMex.Network.Social;
using FendeMex.PVPRaid.Oponent;

namespace FendeMex.Network.PVP.PlayerStatus
{
    // Token: 0x02000A74 RID: 2676
    internal class GetOponentStatus_Request
    {
        public GetOponentStatus_Request(Social_ID_Pair _socialIDPair)
        {
            // Identifies, by social network and id, the player whose status is requested.
            socialIDPairOfPersonWhoseDataIWant = _socialIDPair;
        }
        // Token: 0x0400481F RID: 18463
        public Social_ID_Pair socialIDPairOfPersonWhoseDataIWant;

    }
    internal class GetOponentStatus_Response
    {
        /// <summary>
        /// The opponent's data, an error state and the social pair it belongs to.
        /// </summary>
        public OpponentDataPack opponentdata;
        public ServerRequestErrorType error;
        public Social_ID_Pair socialpair;
    }

    internal class OpponentDataPack
    {
        // Token: 0x0400481D RID: 18461
        public ArmyData armydata;

        // Token: 0x0400481E RID: 18462
        public string NemesisUID;

        // Token: 0x0400481F RID: 18463
        public int CurrentGold;
        // Token: 0x04004820 RID: 18464
        public int CurrentRope;
        // Token: 0x04004821 RID: 18465
        public int CurrentWood;
        // Token: 0x04004822 RID: 18466
        public int CurrentNails;
        // Token: 0x04004823 RID: 18467
        public int CurrentCloth;
    }
}
