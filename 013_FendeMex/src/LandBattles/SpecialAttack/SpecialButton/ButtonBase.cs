/*
 * Holds sprite pieces shared by the special-attack buttons. ButtonGlowForReadyPower is a centred,
 * orange-tinted glow whose alpha cycles over time. staticbuttonbits keeps a single glow for all
 * buttons, plus a flag so it is updated only once per frame.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace FendeMex.LandBattles.SpecialAttack.SpecialButton
{
    class ButtonBase
    {
        public ButtonBase(
            )
        {

        }

    }

    class ButtonGlowForReadyPower : GameObject
    {
        public ButtonGlowForReadyPower()
        {
            DrawRect = new Rectangle(614, 178, 23, 23);
            this.SetDrawOriginToCentre();
            scale = 3.5f;
            this.SetAllColours(1, 0.8f, 0);
        }

        public void UpdateButtonGlowForReadyPower(float DeltaTime)
        {
            // Sets up the alpha cycle, and UpdateColours then advances it by DeltaTime.
            this.AlphaCycle(1, 1, 0.7f);
            this.UpdateColours(DeltaTime);
        }

        public void DrawButtonGlowForReadyPower(SpriteBatch pointspritebatch, Vector2 Offset, bool IsOnTop =false)
        {
            // When drawn on top, the glow uses 60% of its alpha; an fAlpha of 1 becomes 0.6.
            float alphasubber = 1;
            if (IsOnTop)
            {
                alphasubber = 0.6f;
            }
            Draw(pointspritebatch, AssetContainer.UISheet, Offset, scale, 0,true, DrawRect, fAlpha * alphasubber, GetColour());
        }
    }

    class staticbuttonbits
    {
        /// <summary>
        /// Created by the first ButtonRenderer and shared by all buttons after that.
        /// </summary>
        internal static ButtonGlowForReadyPower buttonglow;
        /// <summary>
        /// Set by the first button to update in a frame and cleared again in ButtonRenderer's draw.
        /// </summary>
        internal static bool HasBeenUpdated;
    }
}
