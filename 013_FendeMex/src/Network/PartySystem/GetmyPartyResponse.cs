using System.Collections.Generic;

namespace FendeMex.Network.PartySystem
{
    // Token: 0x02000A86 RID: 2694
    internal class GetMyPartyResponse
    {
        // Token: 0x0400487A RID: 18554
        public string PartyUID;

        // Token: 0x0400487B RID: 18555
        public string PartyDisplayName;

        // Token: 0x0400487C RID: 18556
        public string UIDOfPartyLeader;

        // Token: 0x0400487D RID: 18557
        public List<string> UID_OfPartyMemebers;

        // Token: 0x0400487E RID: 18558
        public ServerRequestErrorType error;
    }
}
