/*
 * Static layout constants for the town scene: pixel scale, floor height, parallax depths, vault
 * dimensions, page counts and horizontal bounds.
 */
namespace FendeMex.TownMenu
{
    class SceneData
    {
        internal static float PixelScale = 3;
        /// <summary>
        /// Multiplied by PixelScale, this gives the floor height in world units, 19 × 3 = 57, which
        /// is used for button placement and page origins.
        /// </summary>
        internal static float FloorHeight = 19;
        /// <summary>
        /// The reference screen, where taps land and text is laid out.
        /// </summary>
        internal static Microsoft.Xna.Framework.Rectangle IphoneClickArea { get { return new Microsoft.Xna.Framework.Rectangle(0, 0, (int)SEngine.Sengine.ReferenceScreenRes.X, (int)SEngine.Sengine.ReferenceScreenRes.Y); } }
        /// <summary>
        /// The display area is the same rectangle as the click area, rebuilt from the reference
        /// resolution on each read.
        /// </summary>
        internal static Microsoft.Xna.Framework.Rectangle IphoneDisplayArea { get { return IphoneClickArea; } }

        internal static float BeachBattle_DepthOfLayer1 = 0.1f;
        internal static int LootvaultWidth = 8;
        internal static int LootHeight = 15;

        internal static float XPositionForLeftPointOVaultToot = -5300;
        internal static float XPositionForLeftPointOVaultLoot_PVP = 500;
        internal static float ZDepthOfVaultLoot = 0.2f;


        internal static float ZDepthMoon = 0.9f;
        internal static float ZDepthSky = 0.4f;
        internal static float ZDepthOfDarkerTrees = 0.5f;
        internal static float ZDepthOfBoatSkeleton = 0.35f;
        internal static float ZDepthOfMountains = 0.65f;
        internal static float ZDepthOfFrontTrees = 0.1f;
        internal static float ZDepthOfGlowingBranches = 0.45f;
        internal static float ZDepthOfBarrel = 0.2f;
        internal static float ZDepthOfCaveOfTime = 0.2f;


        /// <summary>
        /// Three pages (TownHub, Options, Vault) lie to the left of CampFire in ScreenOriginData,
        /// and two (BoatYard, Pier) lie to its right.
        /// </summary>
        internal static int NumberOfPagesToLeftOfCampFire = 3;
        internal static int NumberOfPagesToRightOfCampFire = 2;
        internal static float FarLeftOfTown = -5000;

        internal static float FarRighttOfTown = 4400;

        internal static float FarLeftOfCamp = -1000;
        internal static float FarRighttOfCamp = 1000;



        

    }
}
