/*
 * Names how a weapon icon is shown, with Normal as the zero value.
 */
namespace FendeMex.TownMenu.Recruitment.CurrentWeapons
{
    enum WeaponIconStatus
    {
        Normal,
        Undiscovered_Black,
        PreviouslyDiscovered_HoldingNone,
        Broken
    }
}
