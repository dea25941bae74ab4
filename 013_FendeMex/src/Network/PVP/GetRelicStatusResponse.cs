using System.Collections.Generic;
using FendeMex.Network.PVP.RelicRequests;

namespace FendeMex.Network.PVP
{
    // Token: 0x02000A46 RID: 2630
    internal class GetRelicStatusResponse
    {
        // Token: 0x0400475D RID: 18269
        public List<OpponentRelicWaveData> opponentwavedata;

        // Token: 0x06004290 RID: 17040 RVA: 0x0021B5F1 File Offset: 0x002197F1
        public GetRelicStatusResponse(List<OpponentRelicWaveData> _opponentwavedata)
        {
            // One entry per wave, each holding the per-relic status of the other player.
            opponentwavedata = _opponentwavedata;
        }
    }
}
