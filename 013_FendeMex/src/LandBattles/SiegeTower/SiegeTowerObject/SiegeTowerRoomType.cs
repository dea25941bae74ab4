/*
 * Siege tower room kinds: Base_L1 is 0, Quarters_L2 to Quarters_L7 are 1 to 6, ConstructionState0
 * to ConstructionState4 are 7 to 11, and None is 12.
 */
namespace FendeMex.LandBattles.SiegeTower.SiegeTowerObject
{
 enum SiegeTowerRoomType
    {
        Base_L1,
        Quarters_L2,
        Quarters_L3,
        Quarters_L4,
        Quarters_L5,
        Quarters_L6,
        Quarters_L7,
        ConstructionState0,
        ConstructionState1,
        ConstructionState2,
        ConstructionState3,
        ConstructionState4,
       None
     }
}
