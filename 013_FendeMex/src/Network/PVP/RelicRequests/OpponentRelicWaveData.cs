/*
 * Wraps one list of InidvidualRelicStatus entries; GetRelicStatusResponse carries a list of these.
 */
using System.Collections.Generic;

namespace FendeMex.Network.PVP.RelicRequests
{
    internal class OpponentRelicWaveData
    {
        public List<InidvidualRelicStatus> opponentindividualrelicstatus;

        public OpponentRelicWaveData(List<InidvidualRelicStatus> _opponentindividualrelicstatus)
        {
            opponentindividualrelicstatus = _opponentindividualrelicstatus;
        }
    }
}
