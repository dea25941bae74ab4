/*
 * Layer drawing behaviours with explicit values 0 to 5 matching their order, so reordering members
 * keeps each number.
 */
namespace FendeMex.LandBattles.LandBattleEnvironmentData
{
    enum WorldLayerBehaviourType
    {
        Sky_rearstretch = 0,
        NoDistanceDraw = 1,
        Ground_NoDistanceTiled = 2,
        DistanceDraw = 3,
        DistanceTiled = 4,
        Clouds_Scrolling = 5,
    
    }
}
