/*
 * Names the three recruit screen buttons: Hero, Weapons and Recruit.
 */
namespace FendeMex.TownMenu.Recruitment.WeaponsAssignment
{
    enum RecruitButtonType
    {
        Hero,
        Weapons,
        Recruit
    }
}
