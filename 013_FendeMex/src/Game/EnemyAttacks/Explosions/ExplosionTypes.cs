/*
 * Declares two explosion enums, one for destroyed projectiles and one for hits on a viking. Each
 * starts with NONE at 0 and ends with a count member.
 */
namespace FendeMex.Game.EnemyAttacks.Explosions
{
    internal enum Destruction_ExplosionType
    {
        NONE,
        FIREBALL_DESTROY,
        ROCK_DESTROY,
        BARREL_DESTROY,
        PUMPKIN_DESTROY,
        BOMB_DESTROY,
        BIG_BOULDER_DESTROY,
        PURPLE_FIREBALL_DESTROY,
        BEE_HIVE_DESTROY,
        FLAMING_ARROW_DESTROY,
        EV_CACTULARTOTEM_DESTROY,
        EV_ICEROCK_DESTROY,
        EV_REDWATERBALLOON_DESTROY,
        EV_YELLOWWATERBALLOON_DESTROY,
        EV_PURPLEWATERBALLOON_DESTROY,

        /// <summary>
        /// DESTRUCTION_EXPLOSION_TYPE_COUNT is 15 and counts NONE, so it is one more than the
        /// number of real explosion types.
        /// </summary>
        DESTRUCTION_EXPLOSION_TYPE_COUNT
    }
    /// <summary>
    /// Values do not line up with the enum above: 4 is PUMPKIN_DESTROY there but BOMB_IMPACT here.
    /// </summary>
    internal enum HitViking_ExplosionType
    {
        NONE,
        FIRE,
        ROCK_IMPACT,
        BARREL_IMPACT,
        BOMB_IMPACT,
        BIG_BOULDER_IMPACT,
        PURPLE_FIREBALL_IMPACT,
        BEE_HIVE_IMPACT,
        FLAMING_ARROW_IMPACT,
        GHOSTWISP_IMPACT,
        EV_FALLINGSTAR_IMPACT,
        EV_REDWATERBALLOON_IMPACT,
        EV_YELLOWWATERBALLOON_IMPACT,
        EV_PURPLEWATERBALLOON_IMPACT,
        /// <summary>
        /// HIT_VIKING_EXPLOSION_TYPE_COUNT is 14, NONE included.
        /// </summary>
        HIT_VIKING_EXPLOSION_TYPE_COUNT
    }
}
