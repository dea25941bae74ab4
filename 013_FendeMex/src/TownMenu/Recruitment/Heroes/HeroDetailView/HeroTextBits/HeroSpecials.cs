/*
 * Builds the special-ability description paragraph for a hero in the detail view. Heroes in any
 * state except never found or waiting for transfer get the generated description, and those two
 * states get question marks. The None type gets no paragraph, and its Height is 0. Text is drawn
 * grey-brown at half strength.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

using SEngine;
using SEngine.Text;
using SEngine.Localization;

namespace FendeMex.TownMenu.Recruitment.Heroes.HeroDetailView.HeroTextBits
{
	internal class HeroSpecials
	{
		ParagraphTeletext HeroDescription;
		public float Height;
		bool Active;

		public HeroSpecials (HeroInfo.HEROTYPE herotype, Player player, float BaseY)
		{
			float TextSize = GameFlags.GetNewTextSize ();
			string DescriptionText = "";
			Vector2 startPointText = new Vector2 (10, 0);
			if (herotype == HeroInfo.HEROTYPE.None) 
			{
				Height = 0;
				Active = false;
				return;
			} else {
				Active = true;
				if (player.herostatusinfo.herostatuses [(int)herotype].Getherocollectedstatus () != HeroCollectedState.NeverBeenFound && player.herostatusinfo.herostatuses [(int)herotype].Getherocollectedstatus () != HeroCollectedState.FoundWaitingForTransfer) {
					string SpecDesc = HeroInfo.HeroSpecials_Descriptions.GetHeroSpecialsDescription (HeroInfo.HeroData.GetHeroInfo (herotype), player, (int)herotype);
					if (player.herostatusinfo.herostatuses[(int)herotype].Getherocollectedstatus() == HeroCollectedState.FoundAndDead || player.herostatusinfo.herostatuses[(int)herotype].Getherocollectedstatus() == HeroCollectedState.WaitingForReincarnationAfterRefinding)
					{
						DescriptionText = SpecDesc;
					} else {
						DescriptionText = SpecDesc;
					}
				} else {
					DescriptionText = "??";
				}
			}
			if (Active) 
			{
				HeroDescription = new ParagraphTeletext (false);
				string MaxString = "XXXXXXXXXXXXX";
				// Width comes from 13 X's at the text size, cut to 11 when the scaled width
				// exceeds 60.
				Vector2 ScaledVector = SpringFontUtil.MeasureString (MaxString, AssetContainer.RevisedPixelFont);
				ScaledVector *= TextSize;
				if (ScaledVector.X > 60f) {
					MaxString = "XXXXXXXXXXX";
				}
				HeroDescription.SetUpParagraph (startPointText, 0, AssetContainer.RevisedPixelFont, TextSize, DescriptionText, MaxString, false, false, 2, 1, false, -1);
				HeroDescription.linemaker.SetAllColours(GenericUI.ColourData.GreyBrownTextColour*0.5f);
				HeroDescription.linemaker.OverwriteLineSpace (8);
				// For example, 3 lines with a scaled X height of 10 give 35.
				Height = HeroDescription.Numberoflines * ScaledVector.Y + 5;
			}

		}

		/// <summary>
		/// Reveal runs at three times real time; an inactive instance does nothing.
		/// </summary>
		public void UpdateHeroSpecials(float DeltaTime)
		{
			if (Active) {
				HeroDescription.UpdateParagraphTeleText (DeltaTime * 3f);
			}
		}

		/// <summary>
		/// Returns zero when no paragraph exists.
		/// </summary>
		public Vector2 GetHeight()
		{
			if (HeroDescription != null) {
				return new Vector2 (0, HeroDescription.GetHeightOfParagraph ());
			} else
				return Vector2.Zero;
		}

		/// <summary>
		/// Drawn at Offset exactly, since the paragraph itself starts at x 10, y 0.
		/// </summary>
		public void DrawHeroSpecials(Vector2 Offset, SpriteBatch pointsoritebatch)
		{
			if (Active) {
				HeroDescription.DrawParagraphTeletext (AssetContainer.RevisedPixelFont, pointsoritebatch, Offset, false);
			}
		}
	}
}
