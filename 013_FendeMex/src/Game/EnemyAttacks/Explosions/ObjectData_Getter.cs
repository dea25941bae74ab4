/*
 * Maps an enemy projectile type to the animation data for its explosion, in two variants: one for
 * a projectile that hits a guy in the boat and one for a projectile that is destroyed. Each public
 * getter first turns the projectile type into an explosion-type key through a switch, then indexes
 * a static dictionary with that key. Several projectile types share one key, and any type a switch
 * does not list falls to NONE. Every key either switch can return is present in its table, so both
 * getters return an entry for any input.
 */
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace FendeMex.Game.EnemyAttacks.Explosions
{
    /// <summary>
    /// Everything here is static, so the two tables are built once, the first time the class is
    /// used, and every Explosion shares them.
    /// </summary>
    internal class ObjectData_Getter
    {
        /// <summary>
        /// Destroyed-projectile table. Explosion reads m_DrawRect, m_AnimationFrameCount and the
        /// minimum and maximum frame rates from each value. The rectangles are areas on the sheet
        /// passed as the last argument, for example a 64 by 73 area at (464, 536) for BOMB_DESTROY.
        /// The collection initializer adds entries through Dictionary.Add, so listing a key twice
        /// throws while the static fields initialise and makes the whole class unusable.
        /// </summary>
        private static Dictionary<Destruction_ExplosionType, ObjectData> m_ObjectDataList_Destroyed = new Dictionary<Destruction_ExplosionType, ObjectData>
        {
            {
                Destruction_ExplosionType.NONE,
                new ObjectData(new Rectangle(0, 0, 0, 0),
                Color.White.ToVector4(), 6, 0.1f, 0.2f, AssetContainer.SpriteSheet2)
            },

            {
                Destruction_ExplosionType.FIREBALL_DESTROY,
                new ObjectData(new Rectangle(827, 217, 32, 27),
                Color.White.ToVector4(), 6, 0.1f, 0.2f, AssetContainer.SpriteSheet2)
            },

             {
                Destruction_ExplosionType.ROCK_DESTROY,
                new ObjectData(new Rectangle(818, 245, 21, 20),
                Color.White.ToVector4(), 3, 0.1f, 0.2f, AssetContainer.SpriteSheet2)
            },

            {
                Destruction_ExplosionType.BARREL_DESTROY,
                new ObjectData(new Rectangle(768, 128, 31, 22),
                Color.White.ToVector4(), 3, 0.1f, 0.2f, AssetContainer.SpriteSheet2)
            },

            { Destruction_ExplosionType.PUMPKIN_DESTROY,
                new ObjectData(new Rectangle(0, 132, 36, 24),
                Color.White.ToVector4(), 4, 0.2f, 0.2f, AssetContainer.SpriteSheet2)
            },

            { Destruction_ExplosionType.BOMB_DESTROY,
                new ObjectData(new Rectangle(464, 536, 64, 73),
                Color.White.ToVector4(), 5, 0.2f, 0.2f, AssetContainer.SpriteSheet2)
            },

            { Destruction_ExplosionType.BIG_BOULDER_DESTROY,
                new ObjectData(new Rectangle(739, 332, 34, 31),
                Color.White.ToVector4(), 3, 0.2f, 0.2f, AssetContainer.SpriteSheet2)
            },

            {
                Destruction_ExplosionType.PURPLE_FIREBALL_DESTROY,
                new ObjectData(new Rectangle(40, 431, 35, 29),
                Color.White.ToVector4(), 6, 0.1f, 0.1f, AssetContainer.SpriteSheet2)
            },

             { Destruction_ExplosionType.BEE_HIVE_DESTROY,
                new ObjectData(new Rectangle(350, 614, 33, 59),
                Color.White.ToVector4(), 5, 0.1f, 0.1f, AssetContainer.SpriteSheet2)
            },

             { Destruction_ExplosionType.FLAMING_ARROW_DESTROY,
                new ObjectData(new Rectangle(0, 897, 34, 82),
                Color.White.ToVector4(), 4, 0.1f, 0.1f, AssetContainer.SpriteSheet2)
            },

            { Destruction_ExplosionType.EV_CACTULARTOTEM_DESTROY,
                new ObjectData(new Rectangle(191, 722, 25, 29),
                Color.White.ToVector4(), 4, 0.1f, 0.1f, AssetContainer.EventSheet1)
            },

            { Destruction_ExplosionType.EV_ICEROCK_DESTROY,
                new ObjectData(new Rectangle(855, 668, 22, 26),
                Color.White.ToVector4(), 4, 0.1f, 0.1f, AssetContainer.SpriteSheet2)
            },

            { Destruction_ExplosionType.EV_REDWATERBALLOON_DESTROY,
                new ObjectData(new Rectangle(140, 913, 39, 34),
                Color.White.ToVector4(), 4, 0.2f, 0.2f, AssetContainer.SpriteSheet2)
            },

            { Destruction_ExplosionType.EV_YELLOWWATERBALLOON_DESTROY,
                new ObjectData(new Rectangle(140, 983, 39, 34),
                Color.White.ToVector4(), 4, 0.2f, 0.2f, AssetContainer.SpriteSheet2)
            },

            { Destruction_ExplosionType.EV_PURPLEWATERBALLOON_DESTROY,
                new ObjectData(new Rectangle(140, 948, 39, 34),
                Color.White.ToVector4(), 4, 0.2f, 0.2f, AssetContainer.SpriteSheet2)
            },
        };

        /// <summary>
        /// Hit-a-guy table with the same layout. BARREL_IMPACT, BOMB_IMPACT, BIG_BOULDER_IMPACT,
        /// BEE_HIVE_IMPACT and the three water-balloon entries use the same rectangles as their
        /// destroyed counterparts. FIRE and ROCK_IMPACT both start at (819, 174) but differ in
        /// height, 42 against 20.
        /// </summary>
        private static Dictionary<HitViking_ExplosionType, ObjectData> m_ObjectDataList_HitViking = new Dictionary<HitViking_ExplosionType, ObjectData>
        {
            {
                HitViking_ExplosionType.NONE,
                new ObjectData(new Rectangle(0, 0, 0, 0),
                Color.White.ToVector4(), 6, 0.1f, 0.2f, AssetContainer.SpriteSheet2)
            },

            {
                HitViking_ExplosionType.FIRE,
                new ObjectData(new Rectangle(819, 174, 28, 42),
                Color.White.ToVector4(), 6, 0.1f, 0.2f, AssetContainer.SpriteSheet2)
            },

             {
                HitViking_ExplosionType.ROCK_IMPACT,
                new ObjectData(new Rectangle(819, 174, 28, 20),
                Color.White.ToVector4(), 3, 0.2f, 0.2f, AssetContainer.SpriteSheet2)
            },

            {
                HitViking_ExplosionType.BARREL_IMPACT,
                new ObjectData(new Rectangle(768, 128, 31, 22),
                Color.White.ToVector4(), 3, 0.2f, 0.2f, AssetContainer.SpriteSheet2)
            },

             { HitViking_ExplosionType.BOMB_IMPACT,
                new ObjectData(new Rectangle(464, 536, 64, 73),
                Color.White.ToVector4(), 5, 0.2f, 0.2f, AssetContainer.SpriteSheet2)
            },

            { HitViking_ExplosionType.BIG_BOULDER_IMPACT,
                new ObjectData(new Rectangle(739, 332, 34, 31),
                Color.White.ToVector4(), 3, 0.2f, 0.2f, AssetContainer.SpriteSheet2)
            },

            {
                HitViking_ExplosionType.PURPLE_FIREBALL_IMPACT,
                new ObjectData(new Rectangle(166, 114, 28, 42),
                Color.White.ToVector4(), 6, 0.1f, 0.1f, AssetContainer.SpriteSheet2)
            },

             { HitViking_ExplosionType.BEE_HIVE_IMPACT,
                new ObjectData(new Rectangle(350, 614, 33, 59),
                Color.White.ToVector4(), 5, 0.1f, 0.1f, AssetContainer.SpriteSheet2)
            },

            { HitViking_ExplosionType.FLAMING_ARROW_IMPACT,
                new ObjectData(new Rectangle(0, 897, 34, 82),
                Color.White.ToVector4(), 4, 0.1f, 0.1f, AssetContainer.SpriteSheet2)
            },

            { HitViking_ExplosionType.GHOSTWISP_IMPACT,
                new ObjectData(new Rectangle(502, 674, 28, 42),
                Color.White.ToVector4(), 6, 0.2f, 0.2f, AssetContainer.SpriteSheet2)
            },

            { HitViking_ExplosionType.EV_FALLINGSTAR_IMPACT,
                new ObjectData(new Rectangle(96, 755, 28, 42),
                Color.White.ToVector4(), 6, 0.2f, 0.2f, AssetContainer.SpriteSheet2)
            },

            { HitViking_ExplosionType.EV_REDWATERBALLOON_IMPACT,
                new ObjectData(new Rectangle(140, 913, 39, 34),
                Color.White.ToVector4(), 4, 0.2f, 0.2f, AssetContainer.SpriteSheet2)
            },

            { HitViking_ExplosionType.EV_YELLOWWATERBALLOON_IMPACT,
                new ObjectData(new Rectangle(140, 983, 39, 34),
                Color.White.ToVector4(), 4, 0.2f, 0.2f, AssetContainer.SpriteSheet2)
            },

            { HitViking_ExplosionType.EV_PURPLEWATERBALLOON_IMPACT,
                new ObjectData(new Rectangle(140, 948, 39, 34),
                Color.White.ToVector4(), 4, 0.2f, 0.2f, AssetContainer.SpriteSheet2)
            },
        };

        /// <summary>
        /// Chooses the hit-a-guy key. Projectile types with no case here, such as Griffin_Boulder,
        /// Pumpkin and EV_Griffin_IceRock, return NONE when they hit a guy.
        /// </summary>
        private static HitViking_ExplosionType GetDamageViking_ExplosionType(EnemyProjectileType projectileType)
        {
            switch (projectileType)
            {
                // Fireball, Dragon_Fireball, Meteor and Flaming_Arrow all end up on FIRE, so they
                // show the same 28 by 42 animation on a hit.
                case EnemyProjectileType.Fireball: return HitViking_ExplosionType.FIRE;
                case EnemyProjectileType.Dragon_Fireball: return HitViking_ExplosionType.FIRE;
                case EnemyProjectileType.Dragon_Purple_Fireball: return HitViking_ExplosionType.PURPLE_FIREBALL_IMPACT;
                case EnemyProjectileType.Meteor: return HitViking_ExplosionType.FIRE;
                case EnemyProjectileType.Barrel: return HitViking_ExplosionType.BARREL_IMPACT;
                case EnemyProjectileType.Rock: return HitViking_ExplosionType.ROCK_IMPACT;
                case EnemyProjectileType.Bomb: return HitViking_ExplosionType.BOMB_IMPACT;
                case EnemyProjectileType.BigBoulder: return HitViking_ExplosionType.BIG_BOULDER_IMPACT;
                case EnemyProjectileType.Bee_Hive: return HitViking_ExplosionType.BEE_HIVE_IMPACT;
                case EnemyProjectileType.Flaming_Arrow: return HitViking_ExplosionType.FIRE;
                case EnemyProjectileType.GhostWisp: return HitViking_ExplosionType.GHOSTWISP_IMPACT;
                case EnemyProjectileType.EV_FallingStar: return HitViking_ExplosionType.EV_FALLINGSTAR_IMPACT;
                // EV_CactularTotem, EV_XmasPresent, EV_ClockBomb and EV_FireBoneDragon_Fireball
                // reuse FIRE as well, rather than keys of their own.
                case EnemyProjectileType.EV_CactularTotem: return HitViking_ExplosionType.FIRE;
                case EnemyProjectileType.EV_XmasPresent: return HitViking_ExplosionType.FIRE;
                case EnemyProjectileType.EV_ClockBomb: return HitViking_ExplosionType.FIRE;
                case EnemyProjectileType.EV_FireBoneDragon_Fireball: return HitViking_ExplosionType.FIRE;
                case EnemyProjectileType.EV_RedWaterBalloon: return HitViking_ExplosionType.EV_REDWATERBALLOON_IMPACT;
                case EnemyProjectileType.EV_YellowWaterBalloon: return HitViking_ExplosionType.EV_YELLOWWATERBALLOON_IMPACT;
                case EnemyProjectileType.EV_PurpleWaterBalloon: return HitViking_ExplosionType.EV_PURPLEWATERBALLOON_IMPACT;
                // Anything unlisted, None included, gets NONE. NONE is a key in the hit table, so
                // the indexer in GetObjectData_HitViking cannot miss.
                default: return HitViking_ExplosionType.NONE;
            }
        }

        /// <summary>
        /// Chooses the destroyed key. Compared with the hit mapping, it adds Griffin_Boulder,
        /// Pumpkin and EV_Griffin_IceRock. It has no case for GhostWisp, EV_FallingStar or
        /// EV_XmasPresent, so those return NONE when destroyed.
        /// </summary>
        private static Destruction_ExplosionType GetDestruction_ExplosionType(EnemyProjectileType projectileType)
        {
            switch (projectileType)
            {
                case EnemyProjectileType.Fireball: return Destruction_ExplosionType.FIREBALL_DESTROY;
                case EnemyProjectileType.Dragon_Fireball: return Destruction_ExplosionType.FIREBALL_DESTROY;
                case EnemyProjectileType.Dragon_Purple_Fireball: return Destruction_ExplosionType.PURPLE_FIREBALL_DESTROY;
                case EnemyProjectileType.Meteor: return Destruction_ExplosionType.FIREBALL_DESTROY;
                case EnemyProjectileType.Barrel: return Destruction_ExplosionType.BARREL_DESTROY;
                case EnemyProjectileType.Rock: return Destruction_ExplosionType.ROCK_DESTROY;
                // Griffin_Boulder shares rock debris with Rock when destroyed, but receives NONE
                // on a hit.
                case EnemyProjectileType.Griffin_Boulder: return Destruction_ExplosionType.ROCK_DESTROY;
                case EnemyProjectileType.Pumpkin: return Destruction_ExplosionType.PUMPKIN_DESTROY;
                case EnemyProjectileType.Bomb: return Destruction_ExplosionType.BOMB_DESTROY;
                case EnemyProjectileType.BigBoulder: return Destruction_ExplosionType.BIG_BOULDER_DESTROY;
                case EnemyProjectileType.Bee_Hive: return Destruction_ExplosionType.BEE_HIVE_DESTROY;
                case EnemyProjectileType.Flaming_Arrow: return Destruction_ExplosionType.FIREBALL_DESTROY;
                // EV_CactularTotem, EV_Griffin_IceRock, EV_ClockBomb and
                // EV_FireBoneDragon_Fireball all reuse FIREBALL_DESTROY.
                case EnemyProjectileType.EV_CactularTotem: return Destruction_ExplosionType.FIREBALL_DESTROY;
                case EnemyProjectileType.EV_Griffin_IceRock: return Destruction_ExplosionType.FIREBALL_DESTROY;
                case EnemyProjectileType.EV_ClockBomb: return Destruction_ExplosionType.FIREBALL_DESTROY;
                case EnemyProjectileType.EV_FireBoneDragon_Fireball: return Destruction_ExplosionType.FIREBALL_DESTROY;
                case EnemyProjectileType.EV_RedWaterBalloon: return Destruction_ExplosionType.EV_REDWATERBALLOON_DESTROY;
                case EnemyProjectileType.EV_YellowWaterBalloon: return Destruction_ExplosionType.EV_YELLOWWATERBALLOON_DESTROY;
                case EnemyProjectileType.EV_PurpleWaterBalloon: return Destruction_ExplosionType.EV_PURPLEWATERBALLOON_DESTROY;
                // Unlisted types fall back to NONE, which is present in the destroyed table, so
                // GetObjectData_Destroyed never looks up a missing key.
                default: return Destruction_ExplosionType.NONE;
            }
        }

        /// <summary>
        /// Translate, then index. For example, Meteor becomes FIRE and yields the entry holding the
        /// 28 by 42 rectangle at (819, 174) along with its 6, 0.1 and 0.2 values.
        /// </summary>
        public static ObjectData GetObjectData_HitViking(EnemyProjectileType projectileType)
        {
            return m_ObjectDataList_HitViking[GetDamageViking_ExplosionType(projectileType)];
        }

        /// <summary>
        /// Same two steps on the destroyed side. Rock becomes ROCK_DESTROY and yields the 21 by 20
        /// rectangle at (818, 245). None becomes NONE and yields the zero-sized entry rather than
        /// throwing.
        /// </summary>
        public static ObjectData GetObjectData_Destroyed(EnemyProjectileType projectileType)
        {
            return m_ObjectDataList_Destroyed[GetDestruction_ExplosionType(projectileType)];
        }
    }
}
