/*
 * Slides a back button in from the left and waits for it or the device back key. It then slides
 * the button back out and reports the frame on which the exit was requested.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using SEngine;
using FendeMex.GenericUI;


namespace FendeMex.TownMenu.Options.OptionsSubScreen.SignInScreen
{
    class SignInButtonManager
    {
        UITextButton backbutton;

        LerpHandler_Float lerper;


        public SignInButtonManager()
        {
            lerper = new LerpHandler_Float();
            // Slides from X = -300 to 0. Input is accepted only once the value has settled at
            // exactly 0.
            lerper.SetLerp(true, -300, 0, 3, false);

            backbutton = ButtonGetter.GetBackButton();

        }
        public bool UpdateSignInButtonManager(float DeltaTime, Player player, bool IsExiting)
        {
            bool retval = false;


            lerper.UpdateLerpHandler(DeltaTime);

            // The outgoing slide moves Value off 0, so true is returned on one frame only.
            // IsExiting also blocks input.
            if (lerper.Value == 0 && IsExiting == false)
            {
                retval = backbutton.IsClicked(player.player.touchinput, Vector2.Zero);

                if (player.inputmap.BackTapped == true)
                {
                    retval = true;
                    // Consumes the back press so it is not reported again on later frames.
                    player.inputmap.ConsumBackButton();
                }


                if (retval == true)
                {
                    lerper.SetLerp(true, 0, -300, 3, false);
                }
            }

            return retval;
        }
        public void DrawSignInButtonManager(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            // The lerp value is added to X so the button moves with its slide.
            backbutton.DrawButton(pointspritebatch, new Vector2(lerper.Value, 0) + Offset, 1);

        }


    }
}
