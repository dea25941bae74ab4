/*
 * Names weapon frame states, with Blocked as the zero value and None last at 3.
 */
namespace FendeMex.TownMenu.Recruitment.WeaponsAssignment
{
    enum WeaponFrameType
    {
        Blocked,
        Empty,
        Full,
        None
    }
}
