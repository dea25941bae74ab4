/*
 * Builds and runs the error panel shown after a FaceBook sign-in fails: a framed box, a text
 * display and a two-button manager. The constructor chooses the message: conflict text carrying
 * the player's main display name, or one of the randomized failure lines. The owner then calls
 * Update every frame to read the back and OK presses, and calls Draw with the same slide offset so
 * the panel moves as one piece.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.GenericUI;
using FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex.SignInFailed;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex.SelvanexSignIn
{
    class FaceBookSignInErrorManager
    {
        UITiledFramebox uitiledbox;
        Vector2 ExtraOffset;
        TextDisplay textdisplay;
        SelvanexTwoButtonManager pixonebuttonmanager;
        public FaceBookSignInErrorManager(bool WasConflict,Player player)
        {
            this.uitiledbox = new UITiledFramebox(10, 5, SceneData.PixelScale, UITiledFramebox.STYLE.STANDARD);
            if (WasConflict)
            {
                // This path is taken when the stored FaceBook UID differs from the one just
                // returned. The conflict text therefore names the main display name the save
                // already holds.
                this.textdisplay = new TextDisplay(SignInFailedStringData.GetFacebookConflictText(player.socialData.GetMainDisplayName()));

            }
            else
            {
                this.textdisplay = new TextDisplay(SignInFailedStringData.GetFacebookFailToSignInText());
            }

            this.ExtraOffset = Sengine.ReferenceScreenRes * 0.5f;

            pixonebuttonmanager = new SelvanexTwoButtonManager();
            this.pixonebuttonmanager.SetForSignInFailed();
        }
        public void UpdateFaceBookSignInErrorManager(float DeltaTime, out bool PressedBack, out bool PressedOK, Player player, Vector2 Offset)
        {
            textdisplay.UpdateTextDisplay(DeltaTime);
            this.pixonebuttonmanager.UpdateButtonsForSignInManager(player, Offset, out PressedBack, out PressedOK);
            // A released tap, or a back press, finishes the paragraph at once and consumes the
            // back input. The buttons have already been updated with this frame's input before
            // this check runs.
            if(player.player.touchinput.ReleaseTapArray[0].X >= 0 || player.inputmap.BackTapped)
            {
                textdisplay.AutoCompleteParagraph();
                player.inputmap.ConsumBackButton();
            }
        }
        public void DrawFaceBookSignInErrorManager(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            uitiledbox.DrawFramebox(pointspritebatch, Offset + ExtraOffset);
            textdisplay.DrawTextDisplay(pointspritebatch, Offset+ ExtraOffset);
            // The buttons take the plain offset, not ExtraOffset. They still share its vertical
            // slide with the box and text.
            this.pixonebuttonmanager.DrawButtonsForSignInManager(pointspritebatch, Offset);
        }
    }
}
