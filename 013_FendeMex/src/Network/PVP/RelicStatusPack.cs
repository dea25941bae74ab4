/*
 * Flattens the local player's relic progress for upload into one RelicWaveData per full-wave
 * progress entry, each a bool array marking which relics are HELDBYPLAYER.
 */
using System.Collections.Generic;

namespace FendeMex.Network.PVP
{
    internal class RelicStatusPack
    {
        public List<RelicWaveData> waves;

        public RelicStatusPack()
        {
            waves = new List<RelicWaveData>();
        }

        /// <summary>
        /// Appends to waves rather than replacing it; SendMyStatusToTheServer calls it once on a
        /// new pack.
        /// </summary>
        public void SetRelicStatusPackFromLocalPlayer(Player player)
        {
            for (int i = 0; i < player.trophy_andworldprogress.trophiesandprogress_FullWave.Count; i++)
            {
                RelicWaveData relicwavedata = new RelicWaveData();
                // Sized to the wave's relicstatuses so index k matches: statuses [HELDBYPLAYER,
                // any other, HELDBYPLAYER] give [true, false, true], and a wave with no relics
                // gives an empty array.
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
