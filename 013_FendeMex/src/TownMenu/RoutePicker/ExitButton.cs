/*
 * Slides a back button in from the left and reports when the player taps it. The constructor
 * starts a horizontal lerp from -512 to 0. A tap on the button, or the back input, consumes the
 * back event and starts a slide to -256. Drawing uses the current lerp value as the button's x
 * offset.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using SEngine;
using FendeMex.GenericUI;

namespace FendeMex.TownMenu.RoutePicker
{
    class ExitButton
    {
        UITextButton BackBtn;
        LerpHandler_Float lerper;
        bool Exiting;
        public ExitButton()
        {
            BackBtn = ButtonGetter.GetBackButton();
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, -512f, 0f, 3f, false);
            Exiting = false;
        }

        public void LerpOff()
        {
            // The guard stops repeated taps or calls from restarting the slide-off.
            if (!Exiting)
            {
                Exiting = true;
                lerper.SetLerp(true, 0f, -256f, 3f, false);

            }
        }


        public bool UpdateExitButton(float DeltaTime, Player player, bool GettingReadyForMercenaries)
        {


            lerper.UpdateLerpHandler(DeltaTime);

            bool TappedExit = false;
            // A tap counts only once the slide-in has settled exactly at 0 and mercenary
            // preparation is not under way.
            if (lerper.Value == 0 && !GettingReadyForMercenaries)
            {

                TappedExit = BackBtn.IsClicked(player.player.touchinput, Vector2.Zero, 0f, 0f, false);
                if (TappedExit || player.inputmap.BackTapped)
                {
                    player.inputmap.ConsumBackButton();

                    TappedExit = true;
                    LerpOff();


                }
            }

            return TappedExit;
            }


        public void DrawExitButton(SpriteBatch pointspritebatch)
        {
            BackBtn.DrawButton(pointspritebatch, new Vector2(lerper.Value,0), 1f);
        }
    }
}
