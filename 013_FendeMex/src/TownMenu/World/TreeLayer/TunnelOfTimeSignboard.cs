/*
 * An animated signboard near the cave entrance, drawn on the front-tree depth from the shared
 * sprite sheet. Its frames are set up once from the starting rectangle, and each update advances
 * the animation.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace FendeMex.TownMenu.World.TreeLayer
{
    internal class TunnelOfTimeSignboard : AnimatedGameObject
    {
        public TunnelOfTimeSignboard()
        {
            DrawRect = new Rectangle(0, 962, 40, 43);
            scale = SceneData.PixelScale;
            SetDrawOriginToCentre();
            vLocation.X = -3470f;
            // Unlike the other props this lowers the anchor by 6 pixels after subtracting the
            // floor height, so the board sits slightly lower on the ground line.
            DrawOrigin.Y = DrawRect.Height - SceneData.FloorHeight + 6f;
            SetZDepth(SceneData.ZDepthOfFrontTrees);
            // Must follow the DrawRect assignment, since the animation is built from that
            // rectangle; it also takes the shared random generator Game1.Rnd.
            SetUpAnimation(DrawRect, 3, true, 0.15f, 0.3f, Game1.Rnd, false, 0);
        }

        public void UpdateTunnelOfTimeSignboard(float DeltaTime)
        {
            UpdateAnimation(DeltaTime);
        }

        public void DrawTunnelOfTimeSignboard(SpriteBatch pointspritebatch)
        {
            WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.SpriteSheet, false, false, false, false, 1f, 0f, 0f);
        }
    }
}
