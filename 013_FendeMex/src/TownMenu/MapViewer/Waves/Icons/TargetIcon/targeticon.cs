/*
 * Draws a reward icon for a given wave and town that bobs up and down; all instances share one
 * static sine state, so every icon moves in step.
 */
using SEngine;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using FendeMex.Economy;


namespace FendeMex.TownMenu.MapViewer.Waves.Icons.TargetIcon
{
    class TargetIcon: GameObject
    {
        Texture2D texture;

        static bool SinUpdated = false;
        static float SinTime = 0;
        static float SinPoint = 0;

        public TargetIcon(int Wave, int TownIndex)
        {
            

            DrawRect = TargetRewards.GetRewardIconRect(TargetRewards.DoesThisLevelHaveASpecialTargetReward(Wave, TownIndex), ref texture);

            scale = 2;
            SetDrawOriginToCentre();

            SinUpdated = false;
        }

        public void UpdateTargetIcon(float DeltaTime)
        {
            // Only the first icon updated in a frame advances the shared SinTime, and the flag is
            // cleared after each draw, so later icons in that frame reuse the same SinPoint.
            if (!SinUpdated)
            {
                SinUpdated = true;
                SinPoint = SinOscillator.OscillateWithSin(ref SinTime, 1 ,DeltaTime);
            }
        }

        public void DrawTargetIcon(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            Offset.Y += SinPoint * 5;
            Draw(pointspritebatch, texture, Offset);

            SinUpdated = false;
        }
    }
}
