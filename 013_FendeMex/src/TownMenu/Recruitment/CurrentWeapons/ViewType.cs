/*
 * Names the weapons screen views: five weapons rack variants, then the equipped, grid, recruit
 * strength and forge views.
 */
namespace FendeMex.TownMenu.Recruitment.CurrentWeapons
{
    enum ViewType
    {
        WeaponsRack_All,
        WeaponsRack_Held,
        WeaponsRack_ByDamage,
        WeaponsRack_ByDefence,
        WeaponsRack_ByRange,
        Equipped,
        ActiveWeaponsGrid,
        RecruitStrength,
        Forge
    }
}
