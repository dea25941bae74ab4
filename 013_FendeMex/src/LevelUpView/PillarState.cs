/*
 * Pillar phases; None is 0, so an unset value reads as None.
 */
namespace FendeMex.LevelUpView
{
    enum PillarState
    {
        None, Rubmle, Rising, RiseComplete, DeactivatingLights, GoingDown, ReversionComplete
    }
}
