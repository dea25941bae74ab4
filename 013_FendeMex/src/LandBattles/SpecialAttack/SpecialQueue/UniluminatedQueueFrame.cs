/*
 * A frame sprite for one queue slot, placed by its index.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace FendeMex.LandBattles.SpecialAttack.SpecialQueue
{
    class UniluminatedQueueFrame : GameObject
    {
        public UniluminatedQueueFrame(int Index)
        {
            int lineindex = 0;
            // With lineindex and lineoffset finally set to 1 and 20, every index sits at Y = 20 ×
            // ScreenRatioUpwardsMultiplier.Y.
            if (Index >=(SpecialAttackManager.MaximumQueuLength /2))
            {
                lineindex = 1;
            }

            if (SpecialAttackManager.MaximumQueuLength < 4)
            {
                lineindex = 0; ;
            }
            float lineoffset = 40;
            lineindex = 1;
            lineoffset = 20;

             // X repeats every four slots; index 5 gives (5 % 4) × 50 = 50.
             vLocation = new Vector2((Index % 4) *50, lineindex *lineoffset * Sengine.ScreenRatioUpwardsMultiplier.Y);
            DrawRect = new Rectangle(155, 937, 20, 20);
            scale = 2f;
        }

        public void DrawUniluminatedQueueFrame(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            Draw(pointspritebatch, AssetContainer.UISheet, Offset);
        }
    }
}
