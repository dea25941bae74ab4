/*
 * Relic ownership state, covering held, not held, destroyed, and outcomes held back for display on
 * a later screen.
 */
namespace FendeMex
{
    internal enum RELICSTATUS
    {
        HELDBYPLAYER,
        NOTHELD,
        DESTROYEDBYPLAYERSINKINGSHIP,
        DESTROYEDBYOHERPLAYERINRAID,
        DESTROYEDBYOTHERPLAYERBYROWINGFURTHER,
        RELIC_JUST_TAKEN_IN_LAST_RAID_HOLDINGTOSHOWINREWARDSSCREEN,
        DESTROYEDBYPLAYERSINKINGSHIP_WAITINGTOSHOW,
    }
}
