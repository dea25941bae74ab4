namespace FendeMex.Game.GameBoat.BoatArmy
{
    /// <summary>
    /// Squads sitting behind the boat's seats push the camera forward by XOffsetForSuads.
    /// </summary>
    class SubSeatGroupManager_StaticContainer
    {
        internal static float XOffsetForSuads = 0;
    }

    class SubSeatGroupManager
    {
        internal static void ResetOnBattleSTart()
        {
            SubSeatGroupManager_StaticContainer.XOffsetForSuads = 0;
        }
    }
}
