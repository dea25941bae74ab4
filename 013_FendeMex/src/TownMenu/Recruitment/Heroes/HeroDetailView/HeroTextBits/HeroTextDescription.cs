/*
 * Builds the main description paragraph in the hero detail view; unlike the name and specials, it
 * always creates a paragraph. The None type shows localized text 1578, alive heroes their
 * description, and dead or awaiting-reincarnation heroes a death text. Every other state shows an
 * undiscovered text.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

using SEngine;
using SEngine.Text;
using SEngine.Localization;

namespace FendeMex.TownMenu.Recruitment.Heroes.HeroDetailView.HeroTextBits
{
	internal class HeroTextDescription
	{
		ParagraphTeletext HeroDescription;
		public float Height;

		public HeroTextDescription (HeroInfo.HEROTYPE herotype, Player player, float BaseY)
		{
			string DescriptionText = "";
			float TextSize = GameFlags.GetNewTextSize ();
			Vector2 startPointText = new Vector2 (10, BaseY - 400f  * Sengine.ScreenRatioUpwardsMultiplier.Y);
			// The Y computed from BaseY is replaced by 0, so the paragraph starts at the top and
			// the later addition to Height adds nothing.
			startPointText.Y = 0;
			if (herotype == HeroInfo.HEROTYPE.None) {
				DescriptionText = Localization.GetText (1578);
			} else {
				if (player.herostatusinfo.herostatuses [(int)herotype].Getherocollectedstatus () == HeroCollectedState.Found_And_Alive) {
					DescriptionText = HeroInfo.HeroDescriptions.GetHeroDescriotion (herotype);
				} else if (player.herostatusinfo.herostatuses [(int)herotype].Getherocollectedstatus () == HeroCollectedState.FoundAndDead ||
				           player.herostatusinfo.herostatuses [(int)herotype].Getherocollectedstatus () == HeroCollectedState.WaitingForReincarnationAfterRefinding) {
					DescriptionText = DeadHeroData.GetDeatHearoString (herotype);
				} else {
					DescriptionText = DeadHeroData.GetUndiscoveredHeroString (herotype);
				}
			}
			// Width comes from 12 X's at the text size, cut to 11 when the scaled width exceeds
			// 60.
			string MaxString = "XXXXXXXXXXXX";
			Vector2 ScaledVector = SpringFontUtil.MeasureString (MaxString, AssetContainer.RevisedPixelFont);
			ScaledVector *= TextSize;
			if (ScaledVector.X > 60) {
				MaxString = "XXXXXXXXXXX";
			}
			HeroDescription = new ParagraphTeletext (false);
			HeroDescription.SetUpParagraph (startPointText, 0, AssetContainer.RevisedPixelFont, TextSize, DescriptionText, MaxString, false, false, 2, 1, false, -1);
			HeroDescription.linemaker.SetAllColours (GenericUI.ColourData.GreyBrownTextColour.X, GenericUI.ColourData.GreyBrownTextColour.Y, GenericUI.ColourData.GreyBrownTextColour.Z);
			// Each line counts the scaled X height plus the 8 of line spacing set below; for
			// example, 4 lines at height 10 give 4 × 18 + 5 = 77.
			Height = HeroDescription.Numberoflines * ((ScaledVector.Y + 8f)) + 5;
			Height += startPointText.Y;
			HeroDescription.linemaker.OverwriteLineSpace (8);
		}

		/// <summary>
		/// No null check is needed because the constructor always creates the paragraph.
		/// </summary>
		public void UpdateHeroTextDescription(float DeltaTime)
		{
			HeroDescription.UpdateParagraphTeleText (DeltaTime * 3f);
		}

		public Vector2 GetHeight()
		{
			if (HeroDescription != null) {
				return new Vector2 (0, HeroDescription.GetHeightOfParagraph ());
			} else
				return Vector2.Zero;
		}

		public void DrawHeroTextDescription(Vector2 Offset, SpriteBatch pointsoritebatch)
		{
			HeroDescription.DrawParagraphTeletext (AssetContainer.RevisedPixelFont, pointsoritebatch, Offset, false);
		}
	}
}
