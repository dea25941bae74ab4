/*
 * Lists weapon kinds, each valued by its position from zero. The fifty members before Count run 0
 * to 49, Count is 50, None is 51, and the prefixed kinds follow from 52. Inserting a member
 * anywhere shifts every later value by one.
 */
namespace FendeMex.Weapons
{
    enum Weapon
    {
        BattleAxe,
        IronSword,
        WoodenShield,
        ShortBow,
        MetalShield,
        Mace,
        SteelSword,
        Hammer,
        Scimitar,
        Spear,
        LongBow,
        Dagger,
        Zweihander,
        LeafSpear,
        Glaive,
        Atgeir,
        BlackAxe,
        Skeggox,
        PurpleAxe,
        ButterflyAxe,
        TornadoAxe,
        ArrowSword,
        SquareHiltSword,
        BlackWhiteSword,
        SilverBow,
        WoodenBow,
        DragonBow,
        CrossGoldBow,
        RedShield,
        FrostShield,
        KiteShield,
        BlueMace,
        Tenderiser,
        EV_RainbowSpear,
        EV_RubyShield,
        EV_BlueSpear,
        EV_DarkHammer,
        EV_ForkSpear,
        EV_GreenHammer,
        EV_DinoAxe,
        Gacha_GoldenLance,
        Gacha_AmethystBlade,
        Gacha_ObsidianReaver,
        Gacha_SunstoneHammer,
        Pincer,
        EV_VirgosAxe,
        EV_CrystalIceBlade,
        Gacha_WindRazor,
        Gacha_LegionGreatShield,
        Gacha_Thorns,

        /// <summary>
        /// Equals 50, the number of members above it, so a loop bounded by Count covers only those
        /// members.
        /// </summary>
        Count,
        /// <summary>
        /// Value 51; placing it after Count keeps it out of the range 0 to 49.
        /// </summary>
        None,

        /// <summary>
        /// The PET_ and LB_ members start at 52, past both Count and None.
        /// </summary>
        PET_Fireball,
        PET_GreenFireball,
        PET_PurpleBatAttack,
        PET_ResidentEyeAttack,
        PET_FairyDust,
        PET_FireDust,
        PET_UmbraAttack,
        PET_Feather,
        LB_Stone,
        LB_CannonBall,
        LB_FarmTools,
        LB_FireArrow,
        LB_GoldenArrow,
        LB_SandWormSpit,
        LB_GoldenLance,
        LB_Horn,
        LB_Mud,
        LB_BombCannon,
        LB_PurpleFlame,
        LB_SpearKnife,
        LB_BlueKnightWeapons,
        LB_RedKnightWeapons,
        LB_Skull,
        LB_Sting,
        LB_EskimoHarpoons,
        LB_Feather,
        LB_Club,
        LB_GoldCannonBall,
        LB_BlueFireBall,
        LB_FireBall,
        LB_ShrineWeapons,
        LB_GoldenCommanderWeapon,
        LB_TreeBranch,
        LB_DwarfHammer,
        LB_Mushroom,
        /// <summary>
        /// PET_Heart, EV_Roses and LB_PoopMud take 87 to 89, so they sit apart from the other PET_
        /// and EV_ members.
        /// </summary>
        PET_Heart,
        EV_Roses,
        LB_PoopMud
    }
}
