/*
 * Shows a not-signed-in message in the Valkyrie text box, with a back button that slides in from
 * the left, then waits for the player to leave. UpdateNotSignedInManager must run each frame
 * before DrawNotSignedInManager, because drawing uses the lerp value that the update advances.
 * Back is accepted only once the button has arrived. After that the Valkyrie flies off, the button
 * slides out, and ExitNow is raised.
 */
using Microsoft.Xna.Framework;
using SEngine;
using FendeMex.Game.Tutorial;
using FendeMex.GenericUI;
using Localization = SEngine.Localization;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.CloudSave.NoSignedIn
{
    class NotSignedInManager
    {
        bool IsExiting;
        public bool ExitNow;
        /// <summary>
        /// Seconds since the exit began. It caps the wait at one second if the world-origin check
        /// never passes.
        /// </summary>
        float ExitTimer_Hack;

        LerpHandler_Float lerper;

        UITextButton backbutton;
        public NotSignedInManager(ValkyrieWithTextBox valkyriewithtextbox)
        {
            
            valkyriewithtextbox.SetTargetAndText(SEngine.Localization.Localization.GetText(1746), PixelCharacter.Speech.SpeechDirection.None, new Vector2(100, 0), new Vector2(200, 300));


            IsExiting = false;
            ExitNow = false;
            ExitTimer_Hack = 0f;

            lerper = new LerpHandler_Float();
            // Slides the button's X offset from -300 to 0, and drawing passes this value as the
            // offset.
            lerper.SetLerp(true, -300, 0, 3f);

            backbutton = ButtonGetter.GetBackButton();
        }

        public bool UpdateNotSignedInManager(Player player, ValkyrieWithTextBox valkyriewithtextbox, float DeltaTime)
        {
            bool TouchedBackButton = false;

            lerper.UpdateLerpHandler(DeltaTime);

            if (!IsExiting)
            {
                // Input is ignored until the slide-in lands exactly on 0, so the button cannot be
                // pressed while it is still moving.
                if (lerper.Value == 0)
                {
                    if (backbutton.IsClicked(player.player.touchinput, Vector2.Zero, 0, 0, false) || player.inputmap.BackTapped)
                    {
                        player.inputmap.ConsumBackButton();
                        IsExiting = true;
                        TouchedBackButton = true;
                        valkyriewithtextbox.FlyOff();
                        lerper.SetLerp(false, 0, -300, 3f);
                    }
                }
            }
            else
            {
                ExitTimer_Hack += DeltaTime;

                // Exits once the world origin's Y rises above -340, or after one second as a
                // fallback.
                if (Sengine.WorldOriginandScale.Y > -340f || ExitTimer_Hack > 1f)
                {

                    ExitNow = true;
                }
            }

            return TouchedBackButton;
        }
        
        public void DrawNotSignedInManager(Microsoft.Xna.Framework.Graphics.SpriteBatch pointspritebatch)
        {
            backbutton.DrawButton(pointspritebatch, new Vector2(lerper.Value, 0), 1f);
        }

        
    }
}
