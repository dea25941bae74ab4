/*
 * Builds a ghost bank prop at world X -5550 from three sprites that share one position and depth:
 * a base, a glow layer whose alpha cycles each tick, and a front piece. Drawing goes base, glow,
 * front, so the glow sits between the other two in the batch.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using SEngine;
using FendeMex.TownMenu;
using Android.Media;

namespace FendeMex.TownMenu.World.MainLayer
{
    class GhostBank : GameObject
    {
        internal static Rectangle GhostBankRect = new Rectangle(902, 496, 76, 70);
        /// <summary>
        /// Static copies set by the constructor; LocationOfGhostBank is offset by minus one scaled
        /// frame height in Y from the base point.
        /// </summary>
        internal static Vector2 GhostBankLocation;
        internal static Vector2 LocationOfGhostBank;
        GameObject AnimatedGlow;
        GameObject Front;

        public GhostBank()
        {
            DrawRect = GhostBankRect;
            scale = SceneData.PixelScale;
            SetDrawOriginToCentre();
            vLocation.X = -5550;
            GhostBankLocation = vLocation;
            DrawOrigin.Y = DrawRect.Height - SceneData.FloorHeight - 4;
            SetZDepth(SceneData.ZDepthOfBarrel);
            LocationOfGhostBank = vLocation + new Vector2(0, scale * -(DrawRect.Height));

            AnimatedGlow = new GameObject();
            AnimatedGlow.DrawRect = new Rectangle(945, 433, 76, 62);
            AnimatedGlow.scale = scale;
            // Copies the base origin, then replaces only Y for the glow frame's height of 62; X
            // stays at the base's centre, which fits because both frames are 76 wide.
            AnimatedGlow.DrawOrigin = DrawOrigin;
            AnimatedGlow.DrawOrigin.Y = AnimatedGlow.DrawRect.Height - SceneData.FloorHeight - 4;
            AnimatedGlow.vLocation = vLocation;
            AnimatedGlow.SetZDepth(SceneData.ZDepthOfBarrel);
            Front = new GameObject();
            Front.DrawRect = new Rectangle(979, 496, 42, 71);
            Front.scale = scale;
            Front.SetDrawOriginToCentre();
            // The front frame is 42 wide, so its centre X of 21 becomes 19.
            Front.DrawOrigin.X -= 2;
            Front.DrawOrigin.Y = Front.DrawRect.Height - SceneData.FloorHeight - 4;
            Front.vLocation = vLocation;
            Front.SetZDepth(SceneData.ZDepthOfBarrel);
        }
        public void UpdateGhostBank(float DeltaTime)
        {
            // Issued every tick with the same arguments, before UpdateColours advances the fade.
            AnimatedGlow.AlphaCycle(1f, 1f, 0f);
            AnimatedGlow.UpdateColours(DeltaTime);
        }

        public void DrawGhostBank(SpriteBatch pointspritebatch)
        {
            base.WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.SpriteSheet, false, false, false, false, 1f, 0f, 0f);
            AnimatedGlow.WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.SpriteSheet, false, false, false, false, 1f, 0f, 0f);
            Front.WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.SpriteSheet, false, false, false, false, 1f, 0f, 0f);

        }
    }
}
