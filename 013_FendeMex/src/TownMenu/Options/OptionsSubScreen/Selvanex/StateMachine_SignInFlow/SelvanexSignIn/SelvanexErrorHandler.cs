/*
 * Shows the panel for a failed Selvanex registration. The panel holds a framed box, a text display
 * with the numeric error code, and the shared two-button manager. The owner calls Update every
 * frame to read the back and OK presses, then calls Draw with the same vertical slide offset.
 */
using FendeMex.GenericUI;
using FendeMex.Network;
using Microsoft.Xna.Framework;
using FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex.StateMachine_SignInFlow.FaceBookSignin;
using FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex.SelvanexSignIn;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex.StateMachine_SignInFlow.SelvanexSignIn
{
    /// <summary>
    /// Error panel for a failed Selvanex registration. It shows the numeric error code and two
    /// buttons.
    /// </summary>
    class SelvanexErrorHandler
    {
        UITiledFramebox uitiledbox;
        Vector2 ExtraOffset;
        TextDisplay textdisplay;
        SelvanexTwoButtonManager pixonebuttonmanager;
        public SelvanexErrorHandler(ServerRequestErrorType errortype,Player player)
        {
            // When the error is Facebook_RejectAToken, the stored FaceBook identity is removed as
            // soon as the panel is built, before the player sees the message.
            if(errortype == ServerRequestErrorType.Facebook_RejectAToken)
            {
                player.socialData.Removefacebook();
            }

            uitiledbox = new UITiledFramebox(10, 5, SceneData.PixelScale, UITiledFramebox.STYLE.STANDARD);
            // The error code is the integer value of the enum member, not its name.
            textdisplay = new TextDisplay("THE SELVANEX SERVER FAILED TO RESPOND TO THIS REQUEST, PEASE TRY AGAIN LATER, OR CONTACT SUPPORT, Error Code: " + ((int)errortype).ToString());
            this.ExtraOffset = Sengine.ReferenceScreenRes * 0.5f;

            pixonebuttonmanager = new SelvanexTwoButtonManager();
            this.pixonebuttonmanager.SetForSignInFailed();
        }
        public void UpdateSelvanexErrorHandler(float DeltaTime, out bool PressedBack, out bool PressedOK, Player player, Vector2 Offset)
        {
            textdisplay.UpdateTextDisplay(DeltaTime);
            this.pixonebuttonmanager.UpdateButtonsForSignInManager(player, Offset, out PressedBack, out PressedOK);
            // A tap or back press completes the paragraph at once and consumes back. The buttons
            // read this frame's input first.
            if (player.player.touchinput.ReleaseTapArray[0].X >= 0 || player.inputmap.BackTapped)
            {
                textdisplay.AutoCompleteParagraph();
                player.inputmap.ConsumBackButton();
            }
        }
        public void DrawFaceSelvanexErrorHandler(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            uitiledbox.DrawFramebox(pointspritebatch, Offset + ExtraOffset);
            // Box and text add ExtraOffset, while the buttons use the plain offset. All three
            // share the vertical slide.
            textdisplay.DrawTextDisplay(pointspritebatch, Offset+ ExtraOffset);
            this.pixonebuttonmanager.DrawButtonsForSignInManager(pointspritebatch, Offset);
        }
    }
}
