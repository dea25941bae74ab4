/*
 * Blinks a UI-sheet sprite at a world position. The update toggles bActive on a timer, and drawing
 * is skipped while bActive is false. The Y coordinate is scaled once by the screen ratio at
 * construction.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace FendeMex.GenericUI
{
    class ExclamaitionMark : GameObject
    {
        float Timer;
        public ExclamaitionMark( Vector2 PositionInWorldSpace)
        {
            DrawRect = new Rectangle(260, 53, 4, 16);
            SetDrawOriginToCentre();
            scale = TownMenu.SceneData.PixelScale;
            vLocation = PositionInWorldSpace;
            vLocation.Y *= Sengine.ScreenRatioUpwardsMultiplier.Y;
        }

        public void UpdateExclamaitionMark(float DeltaTime)
        {
            // Subtracting the period instead of zeroing the timer keeps leftover time. For
            // example, with the mark visible, Timer 0.35 plus DeltaTime 0.1 gives 0.45, so the
            // mark hides with 0.05 carried over.
            Timer += DeltaTime;
            if (bActive)
            {
                if (Timer > 0.4f)
                {
                    bActive = false;
                    Timer -= 0.4f;
                }
            }
            else
            {
                // The hidden phase lasts 0.2, against 0.4 for the shown phase.
                if (Timer > 0.2f)
                {
                    bActive = true;
                    Timer -= 0.2f;
                }
            }

        }
        public void DrawExclamaitionMark(SpriteBatch pointspritebatch)
        {
            if(bActive)
                WorldOffsetDraw(pointspritebatch, AssetContainer.UISheet);
        }

    }
}
