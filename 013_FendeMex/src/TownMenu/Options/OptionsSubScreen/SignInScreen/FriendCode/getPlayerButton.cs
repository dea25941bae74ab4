/*
 * Search button for the friend-code view that slides up into place only when the entered code is
 * valid. PressedKey enables the button and targets lerp 0 for a full-length code that differs from
 * the player's own. Otherwise it disables the button and sends it down to 300. Update advances the
 * slide and reports a click only when enabled, fully in place and not sliding sideways.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


using SEngine;
using SEngine.Localization;
using FendeMex.GenericUI;


namespace FendeMex.TownMenu.Options.OptionsSubScreen.SignInScreen.FriendCode
{
    class getPlayerButton
    {

        UITextButton button;
        LerpHandler_Float lerper;

        bool CanBePressed = false;

        public getPlayerButton()
        {
            lerper = new LerpHandler_Float();
            // The button starts hidden, 300 below its position, until a valid code is typed.
            lerper.SetLerp(true, 300, 300, 3, false);

            button = new UITextButton(Localization.GetText(1667));
            button.vLocation = new Vector2(874, 675);

            
        }

        public void PressedKey(bool StringAtFullLength, string localplayersFirnedCode, string EntteredCode)
        {
            // Example: with the player's own code fully typed, the length check passes but the
            // strings are equal, so the button stays hidden.
            if (StringAtFullLength && localplayersFirnedCode != EntteredCode)
            {
                lerper.SetLerp(false, 0, 0, 3, false);
                CanBePressed = true;
            }
            else
            {
                CanBePressed = false;
                lerper.SetLerp(false, 300, 300, 3, false);
            }
        }

        public bool UpdategetPlayerButton(float DeltaTime,Player player, Vector2 LateralOffset)
        {
            bool Returner = false;

            lerper.UpdateLerpHandler(DeltaTime);

            if (lerper.Value == 0 && CanBePressed && LateralOffset.X == 0)
            {

                // The hit-test uses a zero offset, which matches the drawn position only when the
                // lerp and LateralOffset are both 0, as checked above.
                Returner = button.IsClicked(player.player.touchinput, Vector2.Zero, 10, 10);
            }

            return Returner;
        }

        public void DrawgetPlayerButton(SpriteBatch pointspritebatch, Vector2 SubScreenOffset)
        {
            button.DrawButton(pointspritebatch, new Vector2(0, lerper.Value) + SubScreenOffset);
        }

    }
}
