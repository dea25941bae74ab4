/*
 * Builds the hero's name paragraph for the detail view, or nothing for the None type. Found, dead
 * and awaiting-reincarnation heroes show their real name; any other state shows question marks.
 * Update advances the paragraph's reveal, and draw places it from the drag and height offsets.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

using SEngine;
using SEngine.Text;
using SEngine.Localization;

namespace FendeMex.TownMenu.Recruitment.Heroes.HeroDetailView.HeroTextBits
{
	internal class HeroName
	{
		ParagraphTeletext HeroDescription;
		public float Height;
		bool Active;

		public HeroName (HeroInfo.HEROTYPE herotype, Player player, float BaseY)
		{
			float TextSize = GameFlags.GetNewTextSize ();
			string NameToDisplay = "";
			// Only the X of this point reaches the paragraph; its Y is set to 0.
			Vector2 startPointText = new Vector2 (10, BaseY - 400f  * Sengine.ScreenRatioUpwardsMultiplier.Y * Sengine.UltraWideSreenDownardsMultiplier);
			if (herotype == HeroInfo.HEROTYPE.None) 
			{
				Height = 0;
				Active = false;
				return;
			} else {
				Active = true;
				if (player.herostatusinfo.herostatuses [(int)herotype].Getherocollectedstatus() == HeroCollectedState.Found_And_Alive ||
				    player.herostatusinfo.herostatuses [(int)herotype].Getherocollectedstatus() == HeroCollectedState.FoundAndDead ||
				    player.herostatusinfo.herostatuses [(int)herotype].Getherocollectedstatus() == HeroCollectedState.WaitingForReincarnationAfterRefinding) 
				{
					NameToDisplay = HeroInfo.HeroNames.GetHeroTypeToString (herotype);
				} else {
					NameToDisplay = "????";
				}
			}
			if (Active) {
				string MaxString = "XXXXXXXXXXXX";
				// Line width is set by 12 X's, dropping to 11 when their scaled width exceeds 60.
				Vector2 ScaledVector = SpringFontUtil.MeasureString (MaxString, AssetContainer.RevisedPixelFont);
				ScaledVector *= AssetContainer.TextBoxTextSize;
				if (ScaledVector.X > 60) {
					MaxString = "XXXXXXXXXXX";
				}
				HeroDescription = new ParagraphTeletext (false);
				HeroDescription.SetUpParagraph (new Vector2 (startPointText.X, 0), 0, AssetContainer.PixelFont, TextSize, NameToDisplay, MaxString, false, false, 2f, 1f, false, -1);
				HeroDescription.linemaker.SetAllColours (GenericUI.ColourData.GreyBrownTextColour.X, GenericUI.ColourData.GreyBrownTextColour.Y, GenericUI.ColourData.GreyBrownTextColour.Z);
				HeroDescription.linemaker.OverwriteLineSpace (8);
				// Height estimate is lines times the scaled X height plus 5; for example, 2 lines
				// at height 10 give 25. GetHeight asks the paragraph instead.
				Height = HeroDescription.Numberoflines * ScaledVector.Y + 5;
			}
		}

		public void UpdateHeroNames(float DeltaTime)
		{
			if (Active) {
				// Reveal runs at three times real time; an inactive instance skips it.
				HeroDescription.UpdateParagraphTeleText (DeltaTime * 3f);
			}
		}

		/// <summary>
		/// Returns zero for None, where no paragraph is created.
		/// </summary>
		public Vector2 GetHeight()
		{
			if (HeroDescription != null) {
				return new Vector2 (0, HeroDescription.GetHeightOfParagraph ());
			} else
				return Vector2.Zero;
		}

		/// <summary>
		/// Offset's Y is ignored; vertical position comes from DragOffset plus ExtraHeightOffset.
		/// </summary>
		public void DrawHeroName(Vector2 Offset, SpriteBatch pointsoritebatch, Vector2 DragOffset, Vector2 ExtraHeightOffset)
		{
			if (Active) {
				HeroDescription.DrawParagraphTeletext (AssetContainer.RevisedPixelFont, pointsoritebatch, DragOffset + new Vector2 (Offset.X, 0f) + ExtraHeightOffset, false);
			}
		}

	}
}
