namespace FendeMex.Network.PVP
{
    // Token: 0x02000A48 RID: 2632
    internal class RelicWaveData
    {
        /// <summary>
        /// Indexed the same way as the wave's relic statuses.
        /// </summary>
        public bool[] RelicsHeld;
    }
}
