/*
 * Request and reply shapes for another player's status: the request names that player by a
 * Social_ID_Pair, and the reply returns an OpponentDataPack, an error and the pair. The pack holds
 * army data, a nemesis UID and five resource amounts.
 */
using FendeMex.Network.Social;
using FendeMex.PVPRaid.Oponent;

namespace FendeMex.Network.PVP.PlayerStatus
{
    internal class GetOponentStatus_Request
    {
        public GetOponentStatus_Request(Social_ID_Pair _socialIDPair)
        {
            socialIDPairOfPersonWhoseDataIWant = _socialIDPair;
        }
        public Social_ID_Pair socialIDPairOfPersonWhoseDataIWant;

    }
    internal class GetOponentStatus_Response
    {
        public OpponentDataPack opponentdata;
        public ServerRequestErrorType error;
        public Social_ID_Pair socialpair;
    }

    internal class OpponentDataPack
    {
        public ArmyData armydata;

        public string NemesisUID;

        public int CurrentGold;
        public int CurrentRope;
        public int CurrentWood;
        public int CurrentNails;
        public int CurrentCloth;
    }
}
