/*
 * Runs the sign-in prompt: a framed text paragraph with a cancel button and a Facebook image
 * button. Each update animates the text, checks the buttons, then completes the paragraph if the
 * tap is still present. A button press moves the tap to -10000, so the same tap does not also
 * finish the text. The frame and text are centred with half the reference resolution. The buttons
 * draw at the plain Offset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.GenericUI;
using FendeMex.Network;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex.SelvanexSignIn
{
	//This manager shows the try to sign in backdrop and has an ok/cancel button

	internal class SelvanexTryToSignInManager
	{
		private UITiledFramebox uitiledbox;
		private Vector2 ExtraOffset;

		private TryToSignInText signintext;
		private SelvanexTwoButtonManager pixonebuttonmanager;

		public SelvanexTryToSignInManager()
		{
			this.uitiledbox = new UITiledFramebox(10, 5, SceneData.PixelScale, UITiledFramebox.STYLE.STANDARD);
			this.signintext = new TryToSignInText();

			this.ExtraOffset = SEngine.Sengine.ReferenceScreenRes * 0.5f;
			this.pixonebuttonmanager = new SelvanexTwoButtonManager();
			this.pixonebuttonmanager.SetForLogInToFacebook();

		}

		public void UpdateSelvanexTryToSignInManager(float DeltaTime, out bool PressedBack, out bool PressedSignIn, Player player, Vector2 Offset)
		{
			this.signintext.UpdateTryToSignInText(DeltaTime);
			this.pixonebuttonmanager.UpdateButtonsForSignInManager(player, Offset, out PressedBack, out PressedSignIn);

			// The button update runs before this check. A tap used by a button has already been
			// cleared.
			if (player.player.touchinput.ReleaseTapArray[0].X >= 0f)
			{
				this.signintext.TryToCompleteParagraph();
			}
		}
		public void DrawSelvanexTryToSignInManager(SpriteBatch pointspritebatch, Vector2 Offset)
		{
			this.uitiledbox.DrawFramebox(pointspritebatch, Offset + ExtraOffset);

			this.signintext.DrawTryToSignInText(pointspritebatch, Offset + ExtraOffset);
			this.pixonebuttonmanager.DrawButtonsForSignInManager(pointspritebatch, Offset);
		}
	}
}
