/*
 * Reply to a relic status request, wrapping a list of OpponentRelicWaveData entries that each hold
 * per-relic statuses.
 */
using System.Collections.Generic;
using FendeMex.Network.PVP.RelicRequests;

namespace FendeMex.Network.PVP
{
    internal class GetRelicStatusResponse
    {
        public List<OpponentRelicWaveData> opponentwavedata;

        public GetRelicStatusResponse(List<OpponentRelicWaveData> _opponentwavedata)
        {
            opponentwavedata = _opponentwavedata;
        }
    }
}
