/*
 * Declares a trail colour enum with None last (2) and a projectile particle enum whose COUNT is
 * 10, the number of particle kinds.
 */
namespace FendeMex.Game.ParticleSystems
{
    enum TRAILCOLOURTYPE
    {
        OrangeBoost,
        PurpleHeroEffect,
        None
       
    }
    enum EnemyProjectileParticleType
    {
        SMOKE,
        PURPLE_ESSENCE,
        CHICKEN_FEATHER,        
        FEATHER_BURST,        
        RAINBOW,        
        BLUE_ESSENCE,        
        BLUE_BURST,
        EV_STAR_ESSENCE,
        EV_STAR_BURST,
        EV_RAINBOW_BURST,
        COUNT
       
    }
}
