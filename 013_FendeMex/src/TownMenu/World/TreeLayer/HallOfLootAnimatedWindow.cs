/*
 * Animates a window on the Hall of Loot by drawing a static back sprite under a front sprite whose
 * alpha pulses each update. Both share size, scale, origin, depth and position, taken from the
 * front in the constructor, so they stay aligned.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Game.World.Data;
using FendeMex.TownMenu.World.MainLayer;
using SEngine;

namespace FendeMex.TownMenu.World.TreeLayer
{
    internal class HallOfLootAnimatedWindow : GameObject
    {
        public HallOfLootAnimatedWindow()
        {
            BaseRect = new Rectangle(904, 580, 38, 60);
            DrawRect = BaseRect;
            scale = SceneData.PixelScale;
            SetDrawOriginToCentre();
            vLocation.X = -1060f;
            // The anchor is 61 pixels below the bottom of the 60-pixel rectangle, which lifts the
            // window up the building front from the floor line.
            DrawOrigin.Y = DrawRect.Height + 61;
            vLocation.Y = SceneData.FloorHeight;
            SetZDepth(SceneData.ZDepthOfBarrel);
            AnimatedWindowBack = new GameObject();
            AnimatedWindowBack.DrawRect = DrawRect;
            // The back sprite uses the same rectangle moved to source X 943; changing the front's
            // size or origin after this line would not carry over to the back.
            AnimatedWindowBack.DrawRect.X = 943;
            AnimatedWindowBack.scale = scale;
            AnimatedWindowBack.DrawOrigin = DrawOrigin;
            AnimatedWindowBack.vLocation = vLocation;
            AnimatedWindowBack.SetZDepth(SceneData.ZDepthOfBarrel);
        }

        public void UpdateHallOfLootAnimatedWindow(float DeltaTime)
        {
            // Cycles faster than the cave (0.8 against 1.8 as first argument) with the same other
            // arguments.
            AlphaCycle(0.8f, 1f, 0f);
            UpdateColours(DeltaTime);
        }

        public void DrawHallOfLootAnimatedWindow(SpriteBatch pointspritebatch)
        {
            // Back first, then the fading front over it.
            AnimatedWindowBack.WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.SpriteSheet, false, false, false, false, 1f, 0f, 0f);
            WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.SpriteSheet, false, false, false, false, 1f, 0f, 0f);
        }

        private Rectangle BaseRect;

        private GameObject AnimatedWindowBack;
    }
}
