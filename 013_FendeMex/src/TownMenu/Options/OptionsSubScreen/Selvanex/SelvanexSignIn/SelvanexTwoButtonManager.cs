/*
 * Holds a left and a right button in one of four layouts chosen by a Set method, reports presses
 * and draws them. A Set method must run before update or draw, because the buttons start null. The
 * sign-in-failed layout has only a right button and blocks the left one, so the null left button
 * is never touched. A press moves the shared release tap off screen so that later checks in the
 * same frame see no tap.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.GenericUI;
using FendeMex.Icons;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex.SelvanexSignIn
{
	internal class SelvanexTwoButtonManager
	{
		private bool BlockLeftButton;
		private UIButton LeftButton = null;
		private UIButton RightButton = null;

		public SelvanexTwoButtonManager()
		{
			this.BlockLeftButton = false;
		}
		public void SetForSignInFailed()
		{
			this.RightButton = new UITextButton("OK", 1f);
			this.RightButton.vLocation = new Vector2(512f, 500f);
			// Only the right button exists in this layout. Blocking the left one makes update and
			// draw skip it.
			this.BlockLeftButton = true;
		}
		public void SetForLaunchSelvanex()
		{
			this.LeftButton = new UITextButton("BACK", 1f);
			this.LeftButton.vLocation = new Vector2(200f, 500f);

			this.RightButton = new UITextButton("LAUNCH SELVANEX", 1f);
			this.RightButton.vLocation = new Vector2(730f, 500f);

			this.BlockLeftButton = false;
		}
		public void SetForLogInToFacebook()
		{
			this.LeftButton = new UITextButton("CANCEL", 1f);
			this.LeftButton.vLocation = new Vector2(200f, 500f);

			this.RightButton = new UIImageButton(IconData.GetRectange(IconData.SPRITE.FACEBOOK), IconData.GetTexture(IconData.SPRITE.FACEBOOK));
			this.RightButton.vLocation = new Vector2(850f, 500);

			this.BlockLeftButton = false;
		}
		public void SetForQuitBackToShore()
		{
			this.LeftButton = new UITextButton("BACK", 1f);
			this.LeftButton.vLocation = new Vector2(200f, 500f);

			this.RightButton = new UITextButton("QUIT BATTLE", 1f);
			this.RightButton.vLocation = new Vector2(800f, 500f);

			this.BlockLeftButton = false;
		}
		public void UpdateButtonsForSignInManager(Player player, Vector2 Offset, out bool PressedBack, out bool PressedSignIn)
		{
			PressedBack = false;
			PressedSignIn = false;
			// Presses, including the hardware back input, are read only when the release tap X is
			// at least 0.
			if (player.player.touchinput.ReleaseTapArray[0].X >= 0f)
			{
				if (!this.BlockLeftButton)
				{
					PressedBack = this.LeftButton.IsClicked(player.player.touchinput, Offset, 0f, 0f, false);
					// Back input counts only when Offset.X is exactly 0, and it is then consumed
					// from the input map.
					if (Offset.X == 0f &&
						player.inputmap.BackTapped)
					{
						PressedBack = true;
						player.inputmap.ConsumBackButton();
					}

				}
				PressedSignIn = this.RightButton.IsClicked(player.player.touchinput, Offset, 0f, 0f, false);
			}

			if (PressedBack || PressedSignIn)
			{
				// Moving the tap to -10000 consumes it. Later checks for X >= 0 or X > 0 then fail
				// for this frame.
				player.player.touchinput.ReleaseTapArray[0] = new Vector2(-10000f, -10000f);
			}
		}

		public void DrawButtonsForSignInManager(SpriteBatch pointspritebatch, Vector2 Offset)
		{
			if (!this.BlockLeftButton)
			{
				this.LeftButton.DrawButton(pointspritebatch, Offset);
			}

			this.RightButton.DrawButton(pointspritebatch, Offset);
		}
	}
}
