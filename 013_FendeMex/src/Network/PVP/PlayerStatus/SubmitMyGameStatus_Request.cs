using Spring.Comms;

namespace FendeMex.Network.PVP.PlayerStatus
{
    // Token: 0x02000A78 RID: 2680
    internal class SubmitMyGameStatus_Request
    {
        // Token: 0x060042FC RID: 17148 RVA: 0x0021CDC1 File Offset: 0x0021AFC1
        public SubmitMyGameStatus_Request(OpponentDataPack _oponentdatapack, string LocalPlayerUID, SocialType _socialtype)
        {
            // MyUID is read in the context of socialtype.
            socialtype = _socialtype;
            oponentdatapack = _oponentdatapack;
            MyUID = LocalPlayerUID;
        }

        // Token: 0x04004830 RID: 18480
        private OpponentDataPack oponentdatapack;

        // Token: 0x04004831 RID: 18481
        private string MyUID;

        // Token: 0x04004832 RID: 18482
        private SocialType socialtype;
    }
}
