/*
 * Draws the title for an event page: a localized heading picked by the sign of the page index, set
 * in gold over a dark bar, both moved by the offset the caller passes in.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Localization;
using FendeMex.GenericUI;

namespace FendeMex.Events.PreBattleDisplay.MainPage
{
	class EventHeading:GameObject
	{
		GameObject Bar;
		Vector2 VSize;
		string PageHeading;

		public EventHeading(int PageIndex)
		{
			// Only the sign counts: page 0, any negative page and any positive page each map to
			// one of three texts.
			if (PageIndex == 0)
			{
				PageHeading = Localization.GetText(275);
			}
			else if (PageIndex < 0)
			{
				PageHeading = Localization.GetText(276);
			}
			else
			{
				PageHeading = Localization.GetText(277);
			}
			SetAllColours(ColourData.GoldTextColour);
			scale = AssetContainer.TextScaleFive;
			vLocation = new Vector2(1024 / 2, MainPageHeadingButtons.YHeightForButtons + 5);

			Bar = new GameObject();
			Bar.DrawRect = Game1.WHitePixelRect;
			Bar.SetDrawOriginToCentre();
			Bar.vLocation = new Vector2(0, -4);
			Bar.SetAllColours(ColourData.StandardDarkBGCenter);
			VSize = new Vector2(700, 50);

		}
		public void UpdateEventHeading()
		{

		}
		public void DrawEventHeading(SpriteBatch pointspritebatch, Vector2 Offset)
		{
			// The bar is drawn first so the text lands on top of it.
			Bar.Draw(pointspritebatch, AssetContainer.SpriteSheet, Offset + vLocation, VSize);
			TextFunctions.DrawJustifiedText(PageHeading, scale, vLocation + Offset, GetColour(), fAlpha, AssetContainer.RevisedPixelFont, pointspritebatch);
		}
	}
}
