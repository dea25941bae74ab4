/*
 * Plays a reveal animation over an icon. The sprite uses the parent icon's rectangle and scale, or
 * the bubble shield rectangle when asked. It starts invisible and at ten extra times its scale.
 * After a 0.4 second wait it fades in, and the scale multiplier shrinks with the alpha, so the
 * sprite appears to drop into place.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.TownMenu.MapViewer.Waves.Icons;

namespace FendeMex.TownMenu.MapViewer.Icons
{
    internal class NewRelicReveal : GameObject
    {
        public NewRelicReveal(GameObject Parent_icon, bool IsForLandBattleBubbleShield = false)
        {
            IsBubbleShield = IsForLandBattleBubbleShield;
            DrawRect = Parent_icon.DrawRect;
            if (IsBubbleShield)
            {
                DrawRect = ItemBubbleShield.BubbleRect;
            }

            scale = Parent_icon.scale;
            SetDrawOriginToCentre();
            // Matches the formula in the update at zero alpha: 1 + (1 - 0) × 10 = 11 would be the
            // first computed value.
            ScaleMultiplier = 10f;
            SetAlpha(false, 0f, 0f, 0f);
            ScaleisComplete = false;
        }

        public bool UpdateNewRelicReveal(float DeltaTime)
        {
            bool result = false;
            float DelayTimeBeforeReveal = 0.4f;
            // The timer stops once the delay has passed, and from then on only the fade and scale
            // run.
            if (Timer < DelayTimeBeforeReveal)
            {
                Timer += DeltaTime;
                if (Timer >= DelayTimeBeforeReveal)
                {
                    SetAlpha(true, 0.5f, 0f, 1f);
                }
            }
            else
            {
                UpdateColours(DeltaTime);
                // The multiplier follows the alpha. For example, alpha 0.5 gives 6, and alpha
                // 0.996 gives 1.04.
                ScaleMultiplier = 1f + (1f - fAlpha) * 10f;
                // Returns true only once, on the first frame the multiplier drops below 1.05.
                // ScaleisComplete blocks repeats.
                if (ScaleMultiplier < 1.05f && !ScaleisComplete)
                {
                    result = true;
                    ScaleisComplete = true;
                }
            }

            return result;
        }

        public void DrawNewRelicReveal(SpriteBatch pointspritebatch, Vector2 Offset, Texture2D texture, bool IsGreen)
        {
            Draw(pointspritebatch, texture, Offset, scale * ScaleMultiplier, 0f, true);
        }

        private float Timer;

        private float ScaleMultiplier;

        private bool ScaleisComplete;

        private bool IsBubbleShield;
    }
}
