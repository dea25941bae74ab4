/*
 * Movement pattern kinds for attack rendering.
 */
namespace FendeMex.LandBattles.SpecialAttack.AttackRender.PatternController
{
    enum PatternType
    {
        /// <summary>
        /// None is 8, while an unset field holds SpinningArray_Concentric, since that member is 0.
        /// </summary>
        SpinningArray_Concentric, InfityLoop, ForwardsSine_WithTangent, Sprial, AngledProjection, RandomeOnScreen, AngledWave_ToPoint, Static,None
    }
}
