using System.Collections.Generic;

namespace FendeMex.Network.PVP.RelicRequests
{
    // Token: 0x02000A3F RID: 2623
    internal class OpponentRelicWaveData
    {
        public List<InidvidualRelicStatus> opponentindividualrelicstatus;

        // Token: 0x0600428A RID: 17034 RVA: 0x0021B58A File Offset: 0x0021978A
        public OpponentRelicWaveData(List<InidvidualRelicStatus> _opponentindividualrelicstatus)
        {
            // One status entry per relic in the wave.
            opponentindividualrelicstatus = _opponentindividualrelicstatus;
        }
    }
}
