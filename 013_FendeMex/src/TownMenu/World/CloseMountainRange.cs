/*
 * Picks one piece of the near mountain band from the shared sprite sheet and draws it through the
 * engine's world-offset path. The constructor chooses the source rectangle from the range type,
 * anchors the sprite close to its bottom edge, puts it on the mountain depth and converts its
 * location relative to the horizon. The update hook is empty, and drawing passes true as the first
 * flag, as Trees does and the single props do not.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Game.World.Data;
using SEngine;

namespace FendeMex.TownMenu.World
{
    internal class CloseMountainRange : GameObject
    {
        public CloseMountainRange(MountainRangeType rangetype)
        {
            // Any range type not listed falls back to the same rectangle as normal, so every
            // instance gets a non-empty DrawRect.
            switch (rangetype)
            {
                case MountainRangeType.normal:
                    DrawRect = new Rectangle(512, 0, 512, 244);
                    break;
                case MountainRangeType.DownToWaterMountainPiece:
                    DrawRect = new Rectangle(279, 472, 408, 244);
                    break;
                case MountainRangeType.DownToWaterLeftMountainPiece:
                    DrawRect = new Rectangle(279, 763, 410, 244);
                    break;
                default:
                    DrawRect = new Rectangle(512, 0, 512, 244);
                    break;
            }
            // Anchors the origin 5 pixels above the bottom of the source rectangle so the mountain
            // base sits on vLocation; for the 244-pixel-high pieces the origin Y is 239.
            DrawOrigin.Y = DrawRect.Height - 5;
            scale = SceneData.PixelScale;
            vLocation.X = -256f;
            vLocation.Y = 220f;
            SetZDepth(SceneData.ZDepthOfMountains);
            tiledrawer = new WorldOffsetDistanceTileDraw();
            // Must run after SetZDepth because the conversion reads GetZDepth(); callers that
            // later overwrite only vLocation.X keep the converted Y.
            RenderMath.SetToHorizonRelativeForOffsetZoomOrigin(ref vLocation, GetZDepth());
        }

        public void UpdateCloseMountains()
        {
        }

        public void DrawCloseMountains(SpriteBatch pointspritebatch)
        {
            WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.SpriteSheet, true, false, false, false, 1f, 0f, 0f);
        }

        private WorldOffsetDistanceTileDraw tiledrawer;
    }
}
