/*
 * Three floating light sprites that share one motion scheme. Each keeps a fixed anchor, and on
 * every update it is placed at that anchor plus the current offsets of two randomly tuned
 * dual-sine oscillators. They differ only in sprite rect, in where the anchor comes from and in
 * the ranges of the random oscillator arguments. Each gets a random Z depth from 0.00 to 0.29.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Objects;
using FendeMex.TownMenu;
using FendeMex.TownMenu.VillageData;

namespace FendeMex.TownMenu.World.MainLayer.Fireflies
{
    class Firefly : GameObject
    {
        /// <summary>
        /// Two independent oscillators whose offsets are added together, so the path blends two
        /// separate motions.
        /// </summary>
        DualSinOscillator smalloscilator;
        DualSinOscillator BigOscillator;
        Vector2 Anchor;
        
        public Firefly(Vector2 _Anchor)
        {
            Anchor = _Anchor;
            DrawRect = new Rectangle(42, 0, 13, 13);          
            SetDrawOriginToCentre();
            scale = SceneData.PixelScale;
            // This spawn point is overwritten on the first update by anchor plus offsets, so the
            // anchor passed in decides where the fly hovers.
            vLocation = LayerZero.GetFireFlySpawn();
            // The first two arguments come from 0.40..0.99 and the last two from 10.0..29.9, since
            // Next excludes its upper bound.
            smalloscilator = new DualSinOscillator(Game1.Rnd.Next(40, 100) * 0.01f, Game1.Rnd.Next(40, 100) * 0.01f, Game1.Rnd.Next(100, 300) * 0.1f, Game1.Rnd.Next(100, 300) * 0.1f);
            SetZDepth(Game1.Rnd.Next(0, 30) * 0.01f);
            BigOscillator = new DualSinOscillator(Game1.Rnd.Next(40, 100) * 0.01f, Game1.Rnd.Next(40, 100) * 0.01f, Game1.Rnd.Next(100, 300) * 0.1f, Game1.Rnd.Next(100, 300) * 0.1f);
        }
        public void UpdateFireFLy(float DeltaTime)
        {
            smalloscilator.UpdateDualSinOscillator(DeltaTime);
            BigOscillator.UpdateDualSinOscillator(DeltaTime);
            // Position is rebuilt from the anchor every frame rather than added to the previous
            // position, so nothing accumulates between frames.
            vLocation = Anchor + smalloscilator.CurrentOffset + BigOscillator.CurrentOffset;
        }
        public void DrawFirefly(SpriteBatch pointspritebatch)
        {
            WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.SpriteSheet);
        }
    }
    class GhostBankWisp : GameObject
    {
        DualSinOscillator smalloscilator;
        DualSinOscillator BigOscillator;
        Vector2 Anchor;

        public GhostBankWisp()
        {
            DrawRect = new Rectangle(0+79, 0, 9, 9);
            SetDrawOriginToCentre();
            scale = SceneData.PixelScale;
            // Wisps pick their own anchor, in X -5700..-5371 and Y -160..-1.
            Anchor = new Vector2(Game1.Rnd.Next(-5700, -5370), Game1.Rnd.Next(-160, 0));
            vLocation = Anchor;
            // Smaller first two arguments, 0.10..0.14, than a firefly's 0.40..0.99; the last two
            // use the same 10.0..29.9 range.
            smalloscilator = new DualSinOscillator(Game1.Rnd.Next(10, 15) * 0.01f, Game1.Rnd.Next(10, 15) * 0.01f, Game1.Rnd.Next(100, 300) * 0.1f, Game1.Rnd.Next(100, 300) * 0.1f);
            SetZDepth(Game1.Rnd.Next(0, 30) * 0.01f);
            BigOscillator = new DualSinOscillator(Game1.Rnd.Next(10, 15) * 0.01f, Game1.Rnd.Next(10, 15) * 0.01f, Game1.Rnd.Next(100, 300) * 0.1f, Game1.Rnd.Next(100, 300) * 0.1f);
        }
        public void UpdateGhostBankWisp(float DeltaTime)
        {
            smalloscilator.UpdateDualSinOscillator(DeltaTime);
            BigOscillator.UpdateDualSinOscillator(DeltaTime);
            vLocation = Anchor + smalloscilator.CurrentOffset + BigOscillator.CurrentOffset;
        }
        public void DrawGhostBankWisp(SpriteBatch pointspritebatch)
        {
            WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.SpriteSheet);
        }
    }
    class PurpleGlowBalls : GameObject
    {
        DualSinOscillator smalloscilator;
        DualSinOscillator BigOscillator;
        Vector2 Anchor;

        public PurpleGlowBalls()
        {
            // type is 0..8. A value of 0 or 1 picks the first 15-pixel rect (2 in 9), 2 picks the
            // second (1 in 9), and 3..8 pick the 11-pixel rect (6 in 9).
            int type = Game1.Rnd.Next(0, 9);
            if (type == 0 || type == 1)
                DrawRect = new Rectangle(356, 5, 15, 15);
            else if (type == 2)
                DrawRect = new Rectangle(340, 5, 15, 15);
            else
                DrawRect = new Rectangle(328, 5, 11, 11);
            SetDrawOriginToCentre();
            scale = SceneData.PixelScale;
            // Anchor in X -3400..-3201 and Y -90..-1.
            Anchor = new Vector2(Game1.Rnd.Next(-3400, -3200), Game1.Rnd.Next(-90, 0));
            vLocation = Anchor;
            // First two arguments in 0.02..0.09, the smallest of the three light types.
            smalloscilator = new DualSinOscillator(Game1.Rnd.Next(2, 10) * 0.01f, Game1.Rnd.Next(2, 10) * 0.01f, Game1.Rnd.Next(100, 300) * 0.1f, Game1.Rnd.Next(100, 300) * 0.1f);
            SetZDepth(Game1.Rnd.Next(0, 30) * 0.01f);
            BigOscillator = new DualSinOscillator(Game1.Rnd.Next(2, 10) * 0.01f, Game1.Rnd.Next(2, 10) * 0.01f, Game1.Rnd.Next(100, 300) * 0.1f, Game1.Rnd.Next(100, 300) * 0.1f);
        }
        public void UpdatePurpleGlowBalls(float DeltaTime)
        {
            smalloscilator.UpdateDualSinOscillator(DeltaTime);
            BigOscillator.UpdateDualSinOscillator(DeltaTime);
            vLocation = Anchor + smalloscilator.CurrentOffset + BigOscillator.CurrentOffset;
        }
        public void DrawPurpleGlowBalls(SpriteBatch pointspritebatch)
        {
            WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.SpriteSheet);
        }
    }
}
