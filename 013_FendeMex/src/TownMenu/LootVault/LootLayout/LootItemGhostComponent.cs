using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Lerp;
using FendeMex.Utility;

namespace FendeMex.TownMenu.LootVault.LootLayout
{
    /// <summary>
    /// Draws the ghost look for a crate: a tinted base sprite, a jittering "electric" copy, and a
    /// one-time white flash.
    /// </summary>
    class LootItemGhostComponent
    {

        /// <summary> The default draw component for this loot ghost </summary>
        GameObject drawable;
        /// <summary> The "electric" effect makes it seem like this is a ghost </summary>
        GameObject oscillateEffect;
        /// <summary> A momentary flash that helps blindside the player when there is a new item </summary>
        GameObject whiteFlashEffect;
        /// <summary> custom oscillate magnitudes for electric ghost effect on loot item </summary>
        Vector2 oscillateEffectOffset;
        /// <summary> For fading white flash in and out when must </summary>
        PopLerper whiteFlashAlphaLerper;
        /// <summary> Sometimes the white flash expires between draw calls </summary>
        POPLERPER_STATUS lastKnownLerperStatus;
        /// <summary> If true, the white flash is skipped </summary>
        bool instantTransition = false;

        float xOscillationTime;
        float yOscillationTime;
        float xOscillationMagnitude;
        float yOscillationMagnitude;

        public bool isDrawingOscillateEffect = true;

        /// <summary>
        /// The manager passes the ghost rectangle first and the flash rectangle second, the reverse
        /// of these parameter names, so each field gets the rectangle its name doesn't suggest.
        /// </summary>
        public LootItemGhostComponent(Rectangle _whiteFlashDrawRect, Rectangle _ghostDrawRect, Vector2 _drawOrigin, float _scale, float _zDepth, float _delay, bool _instant)
        {
            drawable = new GameObject();
            drawable.DrawRect = _ghostDrawRect;
            drawable.scale = _scale;
            drawable.DrawOrigin = _drawOrigin;
            drawable.fRed = drawable.fTargetRed = 0.4f;
            drawable.fGreen = drawable.fTargetGreen = 1f;
            drawable.fBlue = drawable.fTargetBlue = 0.6f;
            drawable.fAlpha = UtilityFunction.GetRandomFloatRange(0.5f, 1f);
            drawable.SetZDepth(_zDepth);

            oscillateEffect = new GameObject();
            oscillateEffect.DrawRect = _ghostDrawRect;
            oscillateEffect.scale = _scale;
            oscillateEffect.DrawOrigin = _drawOrigin;
            oscillateEffect.fRed = oscillateEffect.fTargetRed = 0.4f;
            oscillateEffect.fGreen = oscillateEffect.fTargetGreen = 0.6f;
            oscillateEffect.fBlue = oscillateEffect.fTargetBlue = 1f;
            oscillateEffect.fAlpha = (float)Game1.Rnd.NextDouble();
            oscillateEffect.SetZDepth(_zDepth);

            xOscillationTime = 0;
            yOscillationTime = 0;
            oscillateEffectOffset = new Vector2(0, 0);
            float magnitude = UtilityFunction.GetRandomFloatRange(3f, 6f);
            xOscillationMagnitude = Game1.Rnd.Next() % 2 == 0 ? magnitude : -magnitude;
            // Y jitter is half the X magnitude, with its own random sign; for example X = 4 gives
            // Y = 2 or -2.
            yOscillationMagnitude = Game1.Rnd.Next() % 2 == 0 ? xOscillationMagnitude * 0.5f : -(xOscillationMagnitude * 0.5f);

            whiteFlashEffect = new GameObject();
            whiteFlashEffect.DrawRect = _whiteFlashDrawRect;
            whiteFlashEffect.scale = _scale;
            whiteFlashEffect.DrawOrigin = _drawOrigin;            
            whiteFlashEffect.fTargetRed = 1f;
            whiteFlashEffect.fGreen = whiteFlashEffect.fTargetGreen = 1f;
            whiteFlashEffect.fBlue = whiteFlashEffect.fTargetBlue = 1f;
            whiteFlashEffect.fAlpha = whiteFlashEffect.fTargetAlpha = 0f;
            whiteFlashEffect.SetZDepth(_zDepth);

            instantTransition = _instant;
            // Instant ghosts start the flash lerper with no delay, and the flash is never drawn
            // for them.
            whiteFlashAlphaLerper = new PopLerper(0f, 0.7f, 0f, 0.4f, 0.2f, instantTransition ? 0 : _delay);
        }

        /// <summary> Tell the ghost effect to fade out. </summary>
        /// <param name="_instant">If true, the effect will turn off immediatley else, it will fade out. Use instant transition to initialize loot as not a ghost</param>
        public void FadeOut(bool _instant)
        {
            drawable.fTargetAlpha = 0f;
            oscillateEffect.fTargetAlpha = 0f;
            if (_instant)
            {
                // float.Epsilon as the transition time makes the fade finish in effectively one
                // update.
                drawable.fAlphaTransitionTime = float.Epsilon;
                oscillateEffect.fAlphaTransitionTime = float.Epsilon;
            }
            else
            {
                drawable.fAlphaTransitionTime = 0.61f;
                oscillateEffect.fAlphaTransitionTime = 0.61f;
            }                 
            // Restarts the flash from its current value toward zero, so a flash that is mid-way
            // doesn't pop off.
            whiteFlashAlphaLerper.Init(whiteFlashAlphaLerper.CurrentValue, 0f, 0f, 0.4f, 0.2f, 0f);
        }

        public void UpdateLootItemGhostComponent(float _deltaTime)
        {
            lastKnownLerperStatus = whiteFlashAlphaLerper.OnUpdate(_deltaTime);
            //// ghost drawable effect
            if (drawable.fTargetAlpha > float.Epsilon)
            {
                drawable.AlphaCycle(0.61f, 0.8f, 0.5f);
            }
            drawable.UpdateColours(_deltaTime);
            if (isDrawingOscillateEffect)
            {
                //// oscillate ghost drawable effect
                if (oscillateEffect.fTargetAlpha > float.Epsilon)
                {
                    oscillateEffect.AlphaCycle(2, 0.6f, 0.3f);
                }
                oscillateEffect.UpdateColours(_deltaTime);
                // oscillations efect modifies offset vector
                oscillateEffectOffset.X = xOscillationMagnitude * SinOscillator.OscillateWithSin(ref xOscillationTime, 0.8f, _deltaTime);
                oscillateEffectOffset.Y = yOscillationMagnitude * SinOscillator.OscillateWithSin(ref yOscillationTime, 0.9f, _deltaTime);
            }
        }

        /// <summary>
        /// True once the flash has popped, rested, or is lerping away from the popped or rested
        /// state; the ghost layers replace the normal crate only after this point.
        /// </summary>
        public bool IsWhiteFlashEffectPastPeak()
        {
            return !(lastKnownLerperStatus != POPLERPER_STATUS.REACHED_PEAK_THIS_FRAME &&
                    lastKnownLerperStatus != POPLERPER_STATUS.REACHED_END_THIS_FRAME &&
                    lastKnownLerperStatus != POPLERPER_STATUS.LERPING_TOWARD_END) ||
                    lastKnownLerperStatus == POPLERPER_STATUS.COMPLETED;
        }

        public void DrawLootItemGhostComponent(SpriteBatch _targetSpriteBatch, Vector2 _position)
        {
            if (IsWhiteFlashEffectPastPeak())
            {
                if (isDrawingOscillateEffect)
                {   
                    // Draw oscillate ghost drawable effect behind item drawing
                    oscillateEffect.vLocation = _position + oscillateEffectOffset;
                    oscillateEffect.WorldOffsetDistanceDraw(_targetSpriteBatch, AssetContainer.SpriteSheet, true, false, true, false, 1, 0, 0);                   
                }
                // Draw ghost drawable effect behind item drawing
                drawable.vLocation = _position;
                drawable.WorldOffsetDistanceDraw(_targetSpriteBatch, AssetContainer.SpriteSheet, true, false, true, false, 1, 0, 0);
            }

            // The flash is drawn every frame, using the lerper's value as its alpha; for instant
            // ghosts it is skipped entirely.
            if (!instantTransition)
            {
                // draw momentary white glow light effect before sucking off the cloak effect
                whiteFlashEffect.vLocation = _position;
                whiteFlashEffect.fAlpha = whiteFlashAlphaLerper.CurrentValue;
                whiteFlashEffect.WorldOffsetDistanceDraw(_targetSpriteBatch, AssetContainer.SpriteSheet, true, false, true, false, 1, 0, 0);
            }
        }
    }
}
