namespace FendeMex.Network.PVP
{
    // Token: 0x02000A43 RID: 2627
    internal class DestroyRelicRequest
    {
        // Token: 0x04004756 RID: 18262
        public int WaveToTakeRelicFrom;

        // Token: 0x04004757 RID: 18263
        public byte RelicToDestroy;

        // Token: 0x04004758 RID: 18264
        public string UIDOfMe_ThePersonDoingTheSmashing;

        // Token: 0x04004759 RID: 18265
        public string UID_OFPersonWhoseRelicI_Will_Smash;

        // Token: 0x0600428D RID: 17037 RVA: 0x0021B599 File Offset: 0x00219799
        public DestroyRelicRequest(int _WaveToTakeRelicFrom, byte _RelicToDestroy, string _UIDOfMe_ThePersonDoingTheSmashing, string _UID_OFPersonWhoseRelicI_Will_Smash)
        {
            // Stores the wave, the relic index, and both UIDs: the player smashing and the player
            // whose relic is smashed.
            WaveToTakeRelicFrom = _WaveToTakeRelicFrom;
            RelicToDestroy = _RelicToDestroy;
            UID_OFPersonWhoseRelicI_Will_Smash = _UID_OFPersonWhoseRelicI_Will_Smash;
            UIDOfMe_ThePersonDoingTheSmashing = _UIDOfMe_ThePersonDoingTheSmashing;
        }
    }
}
