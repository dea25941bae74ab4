/*
 * After-life action kinds, scaleaway = 0 to playanimation = 2, with None = 3.
 */
namespace FendeMex.LandBattles.SpecialAttack.AttackRender
{
    enum AfterLifeAction
    {
        scaleaway,
        alphaaway,
        playanimation,
        None
    }
}
