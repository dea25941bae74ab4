/*
 * Two enums of hero special kinds, four primary and three secondary, each starting at 0.
 */
namespace FendeMex.HeroInfo.HeroSpecials
{
    enum HeroSkillPrimaryType
    {
        Attack_Damage,
        Critical,
        Evade,
        SpeedUpBar
    }
    enum HeroSkillSecondaryType
    {
        Debuff,
        PowerUp,
        Attack
    }
}
