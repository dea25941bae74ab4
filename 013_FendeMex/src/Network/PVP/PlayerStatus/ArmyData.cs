using FendeMex.Boats;
using FendeMex.PVPRaid.Oponent;

namespace FendeMex.Network.PVP.PlayerStatus
{
    // Token: 0x02000A69 RID: 2665
    internal class ArmyData
    {
        // Token: 0x060042ED RID: 17133 RVA: 0x0021CC6B File Offset: 0x0021AE6B
        public void SetUpArmyData(CurrentOponent _playersarmy)
        {
            // Keeps a reference to the opponent object as given.
            playersarmy = _playersarmy;
        }

        // Token: 0x040047A1 RID: 18337
        private CurrentOponent playersarmy;
    }
}
