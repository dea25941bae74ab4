/*
 * Shows an OK button that slides horizontally into place and reports a click only once it has
 * settled. The slide starts after the caller's offset has an X near zero, and clicks are tested
 * only while the lerper's value is exactly 0.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.Adverrtising.StaminaRewardScreen
{
    class OKBtnManger
    {
        GenericUI.UITextButton btn;
        SEngine.LerpHandler_Float lerper;
        /// <summary>
        /// Latched: set once and never cleared, so later offsets cannot pause the slide.
        /// </summary>
        bool IsActive;
        public OKBtnManger()
        {
            IsActive = false;
            btn = GenericUI.ButtonGetter.GetOKButton();
            lerper = new SEngine.LerpHandler_Float();
            lerper.SetLerp(true, 400, 0, 3, false);
        }

        public bool UpdateOKBtnManger(float DeltaTime, Vector2 Offset, Player player)
        {
            bool Return = false;
            if (System.Math.Abs(Offset.X) < 0.1f)
            {
                IsActive = true;
            }
            if (IsActive)
            {
                lerper.UpdateLerpHandler(DeltaTime);

                if (lerper.Value == 0)
                {
                    Return = btn.IsClicked(player.player.touchinput, Offset);
                }
            }
            return Return;
        }

        public void DrawOKBtnManger(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            // The caller's offset is replaced, so only the lerper's horizontal value positions the
            // button.
            Offset = new Vector2(lerper.Value, 0);
            btn.DrawButton(pointspritebatch, Offset);
        }
    }
}
