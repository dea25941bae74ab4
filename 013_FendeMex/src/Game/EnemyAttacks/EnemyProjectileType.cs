/*
 * Lists 36 enemy projectile kinds, Fireball (0) to EV_YellowWaterBalloon (35), with None last at
 * 36; the default value is therefore Fireball, not None.
 */
namespace FendeMex.Game.EnemyAttacks
{
    internal enum EnemyProjectileType
    {
        Fireball,
        Rock,
        Cow,
        Barrel,
        BigBoulder,
        Dragon_Fireball,
        Griffin_Boulder,
        Cannon_Ball,
        Meteor,
        Spike_Ball,
        Pumpkin,
        Chakram,
        Bomb,
        Chicken,
        Sheep,
        Dragon_Purple_Fireball,
        Unicorn_Rainbow_Vomit,
        Flaming_Arrow,
        Bee_Hive,
        Frog,
        Fish,
        Dog,
        Cat,
        Melee,
        SerpentShot,
        GhostWisp,
        Enemy_BlackAxe,
        /// <summary>
        /// The EV_ entries follow the base projectiles, starting here at value 27.
        /// </summary>
        EV_FallingStar,
        EV_CactularTotem,
        EV_XmasPresent,
        EV_Griffin_IceRock,
        EV_ClockBomb,
        EV_FireBoneDragon_Fireball,
        EV_RedWaterBalloon,
        EV_PurpleWaterBalloon,
        EV_YellowWaterBalloon,
        None
    }
}
