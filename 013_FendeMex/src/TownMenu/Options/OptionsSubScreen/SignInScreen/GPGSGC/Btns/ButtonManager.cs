/*
 * Runs the fixed controls on a sign-in subscreen: a platform icon with a caption that opens the
 * leaderboard when tapped, and a localized text button that strips and scrubs the player's
 * achievements. The owner calls UpdateButtonManager each frame with the screen's lateral offset
 * and calls DrawButtonManager to render. Input is only read while that offset's X is zero, which
 * is when the screen is not sliding sideways.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Localization = SEngine.Localization;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.SignInScreen.GPGSGC.Btns
{
	class ButtonManager
	{
		//the text createsing thing
		SubScreenIcons.SubScreenIconText subscreentext;
		GenericUI.UITextButton StripAchievementsButton;

		bool ScrubbingAchievements;

		GenericUI.GameCentre_GPGSIcon gcIcon;

		public ButtonManager()
        {
			gcIcon = new GenericUI.GameCentre_GPGSIcon();
			gcIcon.vLocation = new Vector2(900, 650);
			subscreentext = new SubScreenIcons.SubScreenIconText(true, SignInSCreenState.Leaderboards);

			StripAchievementsButton = new GenericUI.UITextButton(SEngine.Localization.Localization.GetText(1661), 1.0f);
			StripAchievementsButton.vLocation = new Vector2(512, 675);
		}

		public void UpdateButtonManager(float DeltaTime, Player player, Vector2 Offset)
        {
			if (Offset.X == 0)
            {
				if (player.player.touchinput.MultiTouchTapArray[0].X > 0)
				{
					// The hit box uses the icon's scale and width, with its height stretched by
					// the engine's upward screen-ratio multiplier so the tap area follows the
					// drawn size.
					bool ClickedGCIcon = SEngine.MathStuff.CheckPointCollision(true, gcIcon.vLocation, gcIcon.scale, gcIcon.DrawRect.Width, gcIcon.DrawRect.Height * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y, player.player.touchinput.MultiTouchTapArray[0]);
					if (ClickedGCIcon)
					{
						SpringCenterManager.Instance().ShowLeaderboard(GPGS_GCManager.GetLEaderboardID());
					}
				}

				if (StripAchievementsButton.IsClicked(player.player.touchinput, Offset, 3, 5, false) && StripAchievementsButton.bActive)
                {
					player.achievements.StripAchievements();
					player.achievements.ScrubAllAchievements(player);
					
					// After a strip the button switches to a second localized text and is greyed
					// out.
					StripAchievementsButton.SetText(SEngine.Localization.Localization.GetText(1662));
					StripAchievementsButton.SetToGreyedOut();
                }
			}
		}

		public void DrawButtonManager(SpriteBatch pointspritebatch, Vector2 Offset)
        {
			subscreentext.DrawSubScreenIconText(pointspritebatch, Offset + gcIcon.vLocation);
			gcIcon.DrawGameCentre_GPGSIcon(pointspritebatch, Offset);
			StripAchievementsButton.DrawButton(pointspritebatch, Offset, 1.0f);

		}


		
	}
}
