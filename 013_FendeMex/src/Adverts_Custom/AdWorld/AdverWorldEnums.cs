/*
 * Declares sky, floor and side-scenery enums for an advert world, each ending with a None member.
 */
namespace FendeMex.Adverts_Custom.AdWorld
{
#region floor sole and side
    enum ADVERT_SKYTYPE
    {
        VikingCutScene,
        OutRn,
        ABurner,
        NMSky,
        /// <summary>
        /// None is 4 here, 6 for floors and 9 for scenery, so each enum's default value is its
        /// first member, not None.
        /// </summary>
        None,
    }

    enum AD_WORLD_FLOOR
    {
        Water,
        Beach,   
        SandyDirt,
        Soil,
        Decking,
        PortSide,
        None
    }
#endregion

#region side scenery
enum AdverBitsType
{   
    Rocket,
    Atlantis,
    Palms,
    VeryFarGreyBuildings,
    FarGreyBuildings,
    JeepAndGas,

    SandMountains,

    ShopHouses,

    RedTrees,

    None
}
#endregion
}
