/*
 * Gives each listed weapon the flight data and sprite of a family weapon by calling that family's
 * loader. Each call has no logic of its own. Any change to a family loader therefore changes every
 * weapon that calls it. To give one weapon its own flight, replace its body with its own loading
 * code rather than changing the shared family loader.
 */
namespace FendeMex.Game.PlayerProjectileSystem
{
    /// <summary>
    /// Weapons that fly like one of the weapons above: each loads its family's flight and sprite.
    /// </summary>
    partial class ProjectileLoader
    {
        /// <summary>
        /// The wooden bow uses the short bow's arrow.
        /// </summary>
        public static void LoadProjectileData_WoodenBow_Arrow(PlayerProjectile playerProjectile) { LoadProjectileData_ShortBow_Arrow(playerProjectile); }
        /// <summary>
        /// These three bows use the long bow's arrow, so they share its arc and speed.
        /// </summary>
        public static void LoadProjectileData_CrossGoldBow_Arrow(PlayerProjectile playerProjectile) { LoadProjectileData_LongBow_Arrow(playerProjectile); }
        public static void LoadProjectileData_DragonBow_Arrow(PlayerProjectile playerProjectile) { LoadProjectileData_LongBow_Arrow(playerProjectile); }
        public static void LoadProjectileData_SilverBow_Arrow(PlayerProjectile playerProjectile) { LoadProjectileData_LongBow_Arrow(playerProjectile); }
        /// <summary>
        /// All eight of these axes take the axe's data, so they fly as the common axe does.
        /// </summary>
        public static void LoadProjectileData_BlackAxe(PlayerProjectile playerProjectile) { LoadProjectileData_Axe(playerProjectile); }
        public static void LoadProjectileData_ButterflyAxe(PlayerProjectile playerProjectile) { LoadProjectileData_Axe(playerProjectile); }
        public static void LoadProjectileData_DinoAxe(PlayerProjectile playerProjectile) { LoadProjectileData_Axe(playerProjectile); }
        public static void LoadProjectileData_PurpleAxe(PlayerProjectile playerProjectile) { LoadProjectileData_Axe(playerProjectile); }
        public static void LoadProjectileData_Skeggox(PlayerProjectile playerProjectile) { LoadProjectileData_Axe(playerProjectile); }
        public static void LoadProjectileData_TornadoAxe(PlayerProjectile playerProjectile) { LoadProjectileData_Axe(playerProjectile); }
        public static void LoadProjectileData_VirgosAxe(PlayerProjectile playerProjectile) { LoadProjectileData_Axe(playerProjectile); }
        /// <summary>
        /// This weapon is in the axe group despite its name, and it spins like an axe.
        /// </summary>
        public static void LoadProjectileData_ObsidianReaver(PlayerProjectile playerProjectile) { LoadProjectileData_Axe(playerProjectile); }
        /// <summary>
        /// These five pole weapons take the spear's data.
        /// </summary>
        public static void LoadProjectileData_BlueSpear(PlayerProjectile playerProjectile) { LoadProjectileData_Spear(playerProjectile); }
        public static void LoadProjectileData_ForkSpear(PlayerProjectile playerProjectile) { LoadProjectileData_Spear(playerProjectile); }
        public static void LoadProjectileData_RainbowSpear(PlayerProjectile playerProjectile) { LoadProjectileData_Spear(playerProjectile); }
        public static void LoadProjectileData_GoldenLance(PlayerProjectile playerProjectile) { LoadProjectileData_Spear(playerProjectile); }
        public static void LoadProjectileData_Atgeir(PlayerProjectile playerProjectile) { LoadProjectileData_Spear(playerProjectile); }
        /// <summary>
        /// These four blades take the steel sword's data.
        /// </summary>
        public static void LoadProjectileData_AmethystBlade(PlayerProjectile playerProjectile) { LoadProjectileData_SteelSword(playerProjectile); }
        public static void LoadProjectileData_ArrowSword(PlayerProjectile playerProjectile) { LoadProjectileData_SteelSword(playerProjectile); }
        public static void LoadProjectileData_BlackWhiteSword(PlayerProjectile playerProjectile) { LoadProjectileData_SteelSword(playerProjectile); }
        public static void LoadProjectileData_SquareHiltSword(PlayerProjectile playerProjectile) { LoadProjectileData_SteelSword(playerProjectile); }
        /// <summary>
        /// These two weapons take the mace's data.
        /// </summary>
        public static void LoadProjectileData_BlueMace(PlayerProjectile playerProjectile) { LoadProjectileData_Mace(playerProjectile); }
        public static void LoadProjectileData_Pincer(PlayerProjectile playerProjectile) { LoadProjectileData_Mace(playerProjectile); }
        /// <summary>
        /// These two weapons take the hammer's data.
        /// </summary>
        public static void LoadProjectileData_Tenderiser(PlayerProjectile playerProjectile) { LoadProjectileData_Hammer(playerProjectile); }
        public static void LoadProjectileData_SunstoneHammer(PlayerProjectile playerProjectile) { LoadProjectileData_Hammer(playerProjectile); }
    }
}
