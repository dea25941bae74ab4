/*
 * Recruitment view states in pairs; each SetUp member is even, with its running state one above
 * it.
 */
namespace FendeMex.TownMenu.Recruitment
{
    enum RecruitmentState
    {
        WeaponAssignmentViewSetUp, WeaponAssignmentView, RecruitmentStateSetUp, RecruitmentState, HeroViewSetUp, HeroView
    }
}
