using System.Collections.Generic;

namespace FendeMex.Network.PVP
{
    // Token: 0x02000A47 RID: 2631
    internal class RelicStatusPack
    {
        /// <summary>
        /// One entry per wave, in the same order as the player's full-wave progress list.
        /// </summary>
        public List<RelicWaveData> waves;

        // Token: 0x0600429C RID: 17052 RVA: 0x0021B9C4 File Offset: 0x00219BC4
        public RelicStatusPack()
        {
            waves = new List<RelicWaveData>();
        }

        // Token: 0x0600429D RID: 17053 RVA: 0x0021B9E4 File Offset: 0x00219BE4
        public void SetRelicStatusPackFromLocalPlayer(Player player)
        {
            for (int i = 0; i < player.trophy_andworldprogress.trophiesandprogress_FullWave.Count; i++)
            {
                RelicWaveData relicwavedata = new RelicWaveData();
                // The array has the same length as the wave's relic statuses. Only HELDBYPLAYER
                // counts as held.
                relicwavedata.RelicsHeld = new bool[player.trophy_andworldprogress.trophiesandprogress_FullWave[i].relicstatuses.Length];
                for (int k = 0; k < player.trophy_andworldprogress.trophiesandprogress_FullWave[i].relicstatuses.Length; k++)
                {
                    if (player.trophy_andworldprogress.trophiesandprogress_FullWave[i].relicstatuses[k].Thisrelicstatus == RELICSTATUS.HELDBYPLAYER)
                    {
                        relicwavedata.RelicsHeld[k] = true;
                    }
                    else
                    {
                        relicwavedata.RelicsHeld[k] = false;
                    }
                }
                waves.Add(relicwavedata);
            }
        }
    }
}
