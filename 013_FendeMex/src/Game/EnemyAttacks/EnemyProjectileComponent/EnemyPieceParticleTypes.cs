/*
 * Declares piece enums for breakable enemy projectiles, each closed by a *_COUNT member equal to
 * its number of pieces. Swarm, explosion-particle and trail-particle enums follow.
 */
namespace FendeMex.Game.EnemyAttacks.EnemyProjectileComponent
{
    enum BARREL_PIECE_TYPE
    {
        BARREL_0,
        BARREL_1,
        BARREL_2,

        /// <summary>
        /// BARREL_PIECE_TYPE_COUNT is 3, the number of barrel pieces above it.
        /// </summary>
        BARREL_PIECE_TYPE_COUNT,
    }
    enum BIG_BOULDER_PIECE_TYPE
    {
        BIG_BOULDER_0,
        BIG_BOULDER_1,
        BIG_BOULDER_2,
        BIG_BOULDER_3,

        BIG_BOULDER_PIECE_TYPE_COUNT,
    }
    enum BOULDER_PIECE_TYPE
    {
        BOULDER_0,
        BOULDER_1,
        BOULDER_2,
        BOULDER_3,
        BOULDER_4,
        BOULDER_5,

        BOULDER_PIECE_TYPE_COUNT,
    }
    enum CHICKEN_PIECE_TYPE
    {
        /// <summary>
        /// There is only one chicken piece, so CHICKEN_PIECE_TYPE_COUNT is 1.
        /// </summary>
        CHICKEN_0,

        CHICKEN_PIECE_TYPE_COUNT,
    }
    enum PUMPKIN_PIECE_TYPE
    {
        PUMPKIN_0,
        PUMPKIN_1,
        PUMPKIN_2,
        PUMPKIN_3,

        PUMPKIN_PIECE_TYPE_COUNT,
    }
    enum WATER_PIECE_TYPE
    {
        WATER_0,

        WATER_PIECE_TYPE_COUNT,
    }
    enum ICEROCK_PIECE_TYPE
    {
        ICEROCK_0,
        ICEROCK_1,
        ICEROCK_2,
        ICEROCK_3,

        ICEROCK_PIECE_TYPE_COUNT,
    }

    enum SWARM_OBJECT_TYPE
    {
        /// <summary>
        /// This enum has no count member; BEE is its only value, 0.
        /// </summary>
        BEE,
    }
    enum EXPLOSION_PARTICLE_TYPE
    {
        EXPLOSION_PARTICLE_BOULDER,
        EXPLOSION_PARTICLE_PUMPKIN,
        EXPLOSION_PARTICLE_BARREL,
        EXPLOSION_PARTICLE_BIG_BOULDER,
        EXPLOSION_PARTICLE_CHICKEN,
        /// <summary>
        /// The two EV_ particles come after the others, so they take values 5 and 6.
        /// </summary>
        EV_EXPLOSION_PARTICLE_ICEROCK,
        EV_EXPLOSION_PARTICLE_WATER,

        /// <summary>
        /// COUNT is 7, one per explosion particle above it.
        /// </summary>
        COUNT
    };

    enum TRAIL_PARTICLE_TYPE
    {
        /// <summary>
        /// DEFAULT is the only trail type, so COUNT is 1.
        /// </summary>
        DEFAULT,

        COUNT
    };


}
