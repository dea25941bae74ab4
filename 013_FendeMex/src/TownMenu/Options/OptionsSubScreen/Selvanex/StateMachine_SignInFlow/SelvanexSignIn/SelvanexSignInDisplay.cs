/*
 * Registers the player with the Selvanex server after FaceBook sign-in, using a four-state
 * machine. The first update sends a FaceBook-based secondary login. When the reply arrives,
 * success stores the Selvanex UID and switches the waiting text to success, while an error slides
 * in a SelvanexErrorHandler. The black GameObject is never drawn here; its alpha only fades the
 * text out on exit.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex.StateMachine_SignInFlow.SelvanexSignIn
{
    /// <summary>
    /// init is the default value, so a new display starts here without setting renderstate.
    /// </summary>
    enum SELVANEXSignInFSM
    {
        init,
        Waiting,
        ShowingError,
        ShowingSuccess
    }
    /// <summary>
    /// Full-screen Selvanex registration: waiting text, then success text or an error panel. Returns
    /// true once its exit animation has finished.
    /// </summary>
    class SelvanexSignInDisplay
    {
        GameObject screenblack;
        SelvanexErrorHandler pixonaerrordisplay;
        LerpHandler_Float lerper;
        SELVANEXSignInFSM renderstate;
        SelvanexIcon pixonaicon;
        SelvanexWaitingTextDisplay texthandler;
        SelvanexLogInManager pixonasignin;
        bool Exiting;
        public bool WasError;
        float SuccessTimer;

        public SelvanexSignInDisplay()
        {
            screenblack = new GameObject();
            screenblack.SetAlpha(true, 0.2f, 0f, 0.8f);
            screenblack.SetAllColours(Vector3.Zero);
            screenblack.DrawRect = Game1.WHitePixelRect;

            pixonaicon = new SelvanexIcon();
            pixonaicon.scale = 4;
            pixonaicon.vLocation = new Vector2(512f, 500);
            pixonaicon.SetAlpha(false, 0.3f, 0f, 1f);

            Exiting = false;
            texthandler = new SelvanexWaitingTextDisplay();
        }

        public bool UpdateSelvanexSignInDisplay(float DeltaTime,Player player)
        {
            bool UpdateReturn = false;

            screenblack.UpdateColours(DeltaTime);
            texthandler.UpdateSelvanexWaitingTextDisplay(DeltaTime);
            // The login request is sent on the first update, not in the constructor. The Waiting
            // block below then checks it in the same call.
            if (renderstate == SELVANEXSignInFSM.init)
            {
                renderstate = SELVANEXSignInFSM.Waiting;
                this.pixonasignin = new SelvanexLogInManager(player,Spring.Comms.SocialType.FaceBook);

            }
            if(renderstate == SELVANEXSignInFSM.Waiting)
            {
                // IsWaitingForID is cleared by the login manager's response callback. Until then
                // the display stays in Waiting.
                if(!this.pixonasignin.IsWaitingForID)
                {
                    if(this.pixonasignin.errortype == Network.ServerRequestErrorType.NoError_EverythingIsGreat)
                    {
                        SuccessTimer = 1f;
                        // This saves the player with the new Selvanex UID before the success text
                        // is shown.
                        pixonasignin.SetPlayer(player);
                        renderstate = SELVANEXSignInFSM.ShowingSuccess;
                        texthandler.SetSuccess();
                        WasError = false;

                    }
                    else
                    {
                        WasError = true;
                        // Building the handler can remove the FaceBook identity when the error is
                        // Facebook_RejectAToken.
                        pixonaerrordisplay = new SelvanexErrorHandler(this.pixonasignin.errortype, player);
                        renderstate = SELVANEXSignInFSM.ShowingError;
                        this.lerper = new LerpHandler_Float();
                        lerper.SetLerp(true, -1024, 0, 3, false);

                    }
                   
                   
                }
            }
            if (renderstate == SELVANEXSignInFSM.ShowingSuccess)
            {
                if(SuccessTimer > 0)
                {
                    SuccessTimer -= DeltaTime;
                    // The exit starts after one second, or early on a tap or back press. Setting
                    // SuccessTimer to -1 keeps this from firing twice.
                    if(SuccessTimer <= 0 || player.player.touchinput.ReleaseTapArray[0].X > 0 || player.inputmap.BackTapped)
                    {
                        Exiting = true;
                        SuccessTimer = -1;
                        player.inputmap.ConsumBackButton();
                        screenblack.SetAlpha(true, 0.3f, 0f, 0f);

                    }
                }
                if(Exiting)
                {
                    // The success exit waits for the overlay alpha to reach exactly 0. Draw
                    // multiplies the text alpha by that value, so the text fades out alongside it.
                    if(screenblack.fAlpha == 0f)
                    {
                        UpdateReturn = true;
                    }
                }
            }
            if (renderstate == SELVANEXSignInFSM.ShowingError)
            {
                lerper.UpdateLerpHandler(DeltaTime);
                bool PressedBack;
                bool PressedOk;
                // The lerper value is the panel's Y offset, which slides in from -1024 to 0.
                pixonaerrordisplay.UpdateSelvanexErrorHandler(DeltaTime,out PressedBack,out PressedOk,player,new Vector2(0,lerper.Value));
                if (PressedBack || PressedOk)
                {
                    if(!Exiting)
                    {
                        Exiting = true;
                        lerper.SetLerp(false, 0,-1024, 3, false);
                        screenblack.SetAlpha(true, 0.3f, 0f, 0f);
                    }
                    
                }
                if (Exiting)
                {
                    // The threshold is -1000, so the display finishes slightly before the slide
                    // reaches -1024.
                    if(lerper.Value< -1000)
                    {
                        UpdateReturn = true;

                    }
                }
                
            }

            return UpdateReturn;
        }
        public void DrawSelvanexSignInDisplay(SpriteBatch pointspritebatch,Vector2 Offset)
        {
            // The icon shows only while waiting or on success. The error panel replaces it.
            if(this.renderstate == SELVANEXSignInFSM.ShowingSuccess || this.renderstate == SELVANEXSignInFSM.Waiting)
            {
                pixonaicon.Draw(pointspritebatch, AssetContainer.UISheet, Offset);
            }
            else
            {

            }
            if (renderstate == SELVANEXSignInFSM.ShowingError)
            {
                pixonaerrordisplay.DrawFaceSelvanexErrorHandler(pointspritebatch, new Vector2(0, lerper.Value) + Offset);
            }
            else
            {
                // Every non-error state, including init, draws the waiting or success text at the
                // overlay's alpha.
                texthandler.DrawSelvanexWaitingTextDisplay(pointspritebatch,screenblack.fAlpha, Offset);
            }

        }
    }
}
