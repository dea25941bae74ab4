/*
 * Single line emitter style; StaticLength is 0 and also the default value.
 */
namespace FendeMex.LandBattles.SpecialAttack.AttackRender.CoreEmitterPositionManager
{
    enum LineEmiterStyle
    {
        StaticLength
    }
}
