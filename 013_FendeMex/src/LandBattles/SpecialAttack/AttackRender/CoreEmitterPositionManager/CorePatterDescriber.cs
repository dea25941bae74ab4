/*
 * Three core emitter patterns; ScreenCenterOscilator is 0, so it is the default value.
 */
namespace FendeMex.LandBattles.SpecialAttack.AttackRender.CoreEmitterPositionManager
{
    enum CorePatterDescriber
    {
        ScreenCenterOscilator,
        MeteorShowerLine,
        Static
        
    }
}
