/*
 * Request to smash one relic: the wave index and relic index to take, the smashing player's UID
 * and the target player's UID. EGGONE_SMASHOTHERPLAYERSRELIC reads the wave, relic and target UID
 * from it.
 */
namespace FendeMex.Network.PVP
{
    internal class DestroyRelicRequest
    {
        public int WaveToTakeRelicFrom;

        public byte RelicToDestroy;

        public string UIDOfMe_ThePersonDoingTheSmashing;

        public string UID_OFPersonWhoseRelicI_Will_Smash;

        public DestroyRelicRequest(int _WaveToTakeRelicFrom, byte _RelicToDestroy, string _UIDOfMe_ThePersonDoingTheSmashing, string _UID_OFPersonWhoseRelicI_Will_Smash)
        {
            WaveToTakeRelicFrom = _WaveToTakeRelicFrom;
            RelicToDestroy = _RelicToDestroy;
            UID_OFPersonWhoseRelicI_Will_Smash = _UID_OFPersonWhoseRelicI_Will_Smash;
            UIDOfMe_ThePersonDoingTheSmashing = _UIDOfMe_ThePersonDoingTheSmashing;
        }
    }
}
