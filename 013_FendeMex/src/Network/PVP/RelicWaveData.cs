/*
 * Per-wave flags; RelicsHeld[k] is true when relic k is held.
 */
namespace FendeMex.Network.PVP
{
    internal class RelicWaveData
    {
        public bool[] RelicsHeld;
    }
}
