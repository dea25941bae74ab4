/*
 * Lists 19 sound effects, numbered 0 to 18 by order; Menu_Splash is 0 and is therefore also the
 * default value.
 */
namespace FendeMex.Audio
{
    enum SoundEffectType
    {
        Menu_Splash,
        Generic_PlayerAttackStart,
        Generic_PlayerProjectile_HitEnemy,
        Generic_EnemyProjectileHitBoat,
        Generic_EnemyProjectileFired,
        SmallWaterSplash,
        SwitchPageInTown,
        PopSoundForgettingXP,
        BigSplash,
        BigSplashAtDaldania,
        Click,

        FirreForForge,

        MissBoatBar,
        Lightning,

        BarricadeHit,
        BarricadeSmash,

        GateClosed,

        Coin02,

        /// <summary>
        /// Sits last with value 18, so inserting a member above it would renumber it.
        /// </summary>
        BigSplashAtDaldaniaQuiet
    }
}
