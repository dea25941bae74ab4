/*
 * Names special frame views: two map views and NewWeapon, valued 0 to 2.
 */
namespace FendeMex.TownMenu.Recruitment.WeaponsAssignment.WeaponsRack.ReservedWepaonsGrid
{
    enum SPECIALFRAMEVIEWTYPE
    {
        ViewMapOnDepert,
        ViewMapOnReturn,
        NewWeapon
    }
}
