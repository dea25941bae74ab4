/*
 * Describes one placed zone on the bar: its type and its start and end positions.
 */
namespace FendeMex.Game.RowBar.Balancing
{
    class BarZoneDataEntry
    {
        public float StartPoint;
        public float EndPoint;
        public TargetZone targetzonetype;
    }
}
