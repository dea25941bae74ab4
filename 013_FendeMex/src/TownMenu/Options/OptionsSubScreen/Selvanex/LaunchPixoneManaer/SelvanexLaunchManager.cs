/*
 * Runs the launch prompt. Each update advances the text animation, then checks the two buttons,
 * then lets a tap finish the paragraph. When a button is pressed, the button manager moves the tap
 * to -10000, so that tap fails the later check and does not also complete the text. Drawing puts
 * the frame and text at the screen centre, given by half the reference resolution. The buttons use
 * the plain Offset because their positions are already in screen coordinates.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.GenericUI;
using FendeMex.Network;
using FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex.LaunchSelvanex;
using FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex.SelvanexSignIn;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex.LaunchPixoneManaer
{
	/// <summary>
	/// Launch prompt: the same frame and centring as the sign-in prompt, with BACK and LAUNCH
	/// SELVANEX buttons.
	/// </summary>
	internal class SelvanexLaunchManager
	{
		private UITiledFramebox uitiledbox;
		private Vector2 ExtraOffset;

		private LaunchSelvanexTextManager pixonatextmanager;
		private SelvanexTwoButtonManager twobuttonmanager;
		public SelvanexLaunchManager()
		{
			this.uitiledbox = new UITiledFramebox(10, 5, SceneData.PixelScale, UITiledFramebox.STYLE.STANDARD);
			this.ExtraOffset = SEngine.Sengine.ReferenceScreenRes * 0.5f;
			this.pixonatextmanager = new LaunchSelvanexTextManager();
			this.twobuttonmanager = new SelvanexTwoButtonManager();
			this.twobuttonmanager.SetForLaunchSelvanex();
		}

		public void UpdateSelvanexLaunchManager(float DeltaTime, Vector2 Offset, Player player, out bool PressedBack, out bool PressedConfirmLaunchSelvanex)
		{
			this.pixonatextmanager.UpdateLaunchSelvanexTextManager(DeltaTime);
			this.twobuttonmanager.UpdateButtonsForSignInManager(player, Offset, out PressedBack, out PressedConfirmLaunchSelvanex);

			// This runs after the button update. A tap already taken by a button has a negative X
			// here.
			if (player.player.touchinput.ReleaseTapArray[0].X > 0f)
			{
				this.pixonatextmanager.TryToCompleteParagraph();
			}
		}
		public void DrawSelvanexLaunchManager(SpriteBatch pointspritebatch, Vector2 Offset)
		{
			this.uitiledbox.DrawFramebox(pointspritebatch, Offset + ExtraOffset);
			this.pixonatextmanager.DrawLaunchSelvanexTextManager(pointspritebatch, Offset + ExtraOffset);
			// Button positions are absolute, so ExtraOffset is not added.
			this.twobuttonmanager.DrawButtonsForSignInManager(pointspritebatch, Offset);
		}
	}
}
