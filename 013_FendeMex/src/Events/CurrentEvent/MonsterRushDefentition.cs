/*
 * Wraps a single wave-manager construction data object in one public field.
 */
namespace FendeMex.Events.CurrentEvent
{
    class MonsterRushDefentition
    {
        public Event_WaveManagerConstructionData EventWaveConstructionData;

    }
}
