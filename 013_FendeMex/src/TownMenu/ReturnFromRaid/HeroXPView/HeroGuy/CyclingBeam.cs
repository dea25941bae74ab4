/*
 * Animated beam column. A 29-pixel-tall sprite is tiled upward from Offset until it covers HeroGap
 * plus 30 pixels. Every 0.2 seconds the source rectangle shifts down one pixel through four steps,
 * so the pattern appears to scroll.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;
namespace FendeMex.TownMenu.ReturnFromRaid.HeroXPView.HeroGuy
{
    class CyclingBeam : GameObject
    {
        int ExtraY;
        float AnimationTimer;
        static float SnimationTimeMax = 0.2f;
        public CyclingBeam(float ParentScale)
        {
            DrawRect = new Rectangle(278, 1, 33, 29);
            SetDrawOriginToCentre();
            DrawOrigin.Y = DrawRect.Height;
            scale = ParentScale;
        }
        public void UpdateCyclingBeam(float DeltaTime)
        {
            // The timer starts at 0, so the first update advances at once. ExtraY cycles 0 to 3,
            // which makes DrawRect.Y run 1 to 4.
            AnimationTimer -= DeltaTime;
            if (AnimationTimer < 0)
            {
                AnimationTimer = SnimationTimeMax;
                ExtraY++;
                if(ExtraY > 3)
                {
                    ExtraY = 0;
                }
                DrawRect.Y = 1 + ExtraY;
            }

            fAlpha = 0.7f;
        }
        public void DrawCyclingBeam(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            float Target = Offset.Y - (HeroXPPortraitManager.HeroGap+30);
            // Each tile steps up by its scaled height; with scale 2 and a ratio of 1 that is 58
            // pixels. A tile is drawn before the check, so the top tile can reach past Target.
            while(Offset.Y>Target)
            {
                Draw(pointspritebatch, AssetContainer.UISheetTwo, Offset);
                Offset.Y -= DrawRect.Height * scale * Sengine.ScreenRatioUpwardsMultiplier.Y;
            }
        }
    }
}
