/*
 * Names a hero's evolution standing, with None as the zero value.
 */
namespace FendeMex.TownMenu.Recruitment.Heroes.HeroIcons
{
    enum EVOLUTIONTYPE
    {
        None,
        CanEvolveToLevelone,
        IsLevelOne
    }
}
