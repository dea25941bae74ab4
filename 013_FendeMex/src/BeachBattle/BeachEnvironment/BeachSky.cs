/*
 * Builds and places the sky strip behind the beach, and maps a town to a sky type and colour.
 * BeachSky takes its source rectangle from SkyPiecesData and stretches it sideways with a separate
 * scale vector. Each update re-anchors its X to WorldOriginandScale.X. BeachSkyData turns a town
 * name into a SkyType and returns a random bright colour.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.BeachBattle.EnvironmentData;
using FendeMex.TownMenu;
namespace FendeMex.BeachBattle.BeachEnvironment
{
    class BeachSky : GameObject
    {
        /// <summary>
        /// Draw scale: X is 11 times the reference screen width and Y is the normal pixel scale, so
        /// the strip is stretched only sideways.
        /// </summary>
        Vector2 VScale;

        public BeachSky(SkyType skytype)
        {
            DrawRect = SkyPiecesData.SetUpSky(ref DrawOrigin, skytype);
            SetDrawOriginToCentre();
            // Overrides the centred vertical origin, putting it half the floor height above the
            // rectangle's bottom edge.
            DrawOrigin.Y = DrawRect.Height - SceneData.FloorHeight / 2;

            VScale = new Vector2(SEngine.Sengine.ReferenceScreenRes.X * 11, SceneData.PixelScale);
            vLocation.X = -3500;
            SetZDepth(SceneData.ZDepthSky);
            SEngine.RenderMath.SetToHorizonRelativeForOffsetZoomOrigin(ref vLocation, GetZDepth());

            // Net change is 20 × (multiplier − 1): a multiplier of 1 leaves Y alone, and 1.5 adds
            // 10.
            vLocation.Y += 20 * SEngine.Sengine.UltraWideSreenUpwardsMultiplier;
            vLocation.Y -= 20;
        }
        public void UpdateBeachSky(float DeltaTime)
        {
            // Update rebuilds the position from scratch on each call, using 30 instead of 20 and
            // depth 0.1 instead of ZDepthSky. The constructor's placement therefore holds only
            // until the first update.
            vLocation.Y = 0;
            vLocation.Y += 30 * SEngine.Sengine.UltraWideSreenUpwardsMultiplier;
            vLocation.Y -= 30;
            SetZDepth(0.1f);

            vLocation.X = SEngine.Sengine.WorldOriginandScale.X;
            SEngine.RenderMath.SetToHorizonRelativeForOffsetZoomOrigin(ref vLocation, GetZDepth());
        }

        public void DrawBeachSky(SpriteBatch pointspritebatch)
        {
            WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.vikingIslands, true, VScale, false, false, false, false, 1, 0, 0);
        }
    }

    class BeachSkyData
    {
        internal static Vector3 GetSkyColour(FendeMex.Game.World.Data.TownName townname)
        {
            Vector3 SkyColour = Vector3.Zero;
            // The town name is not read; each call draws a fresh bright colour from the shared
            // Game1.Rnd.
            SEngine.GetRandomColour.GetRandomBrightColour(ref SkyColour.X, ref SkyColour.Y, ref SkyColour.Z, Game1.Rnd);
            return SkyColour;
        }
        internal static EnvironmentData.SkyType GetSky(FendeMex.Game.World.Data.TownName townname)
        {
            EnvironmentData.SkyType skytype = EnvironmentData.SkyType.Sky01;
            // Towns below 20 cycle through three sky values and later towns through four; town 22
            // gives 22 % 4 = 2.
            if ((int)townname < 20)
            {
                skytype = (EnvironmentData.SkyType)((int)townname % 3);
            }
            else
            {
                skytype = (EnvironmentData.SkyType)((int)townname % 4);
            }


            return skytype;
        }
    }
}
