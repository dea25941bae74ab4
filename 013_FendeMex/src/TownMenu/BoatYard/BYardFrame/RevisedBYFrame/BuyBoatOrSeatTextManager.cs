/*
 * Prepares a gold-coloured localized buy prompt drawn over a dark brown backing rectangle. The
 * checker's CurrentBoatAtMaxSeats flag picks between two strings. The paragraph is auto-completed
 * so the full text shows at once. Drawing puts the backing first and the text on top, both at the
 * caller's offset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Localization;
using SEngine.Text;
using FendeMex.GenericUI;




namespace FendeMex.TownMenu.BoatYard.BYardFrame.RevisedBYFrame
{
		class BuyBoatOrSeatTextManager
		{
		Vector2 Pos;
		public ParagraphTeletext paragraph;
		GameObject BackFrame;
		
		public BuyBoatOrSeatTextManager(Player player, SetOrBoatChecker seatorboatcost, Vector2 FrameTop)
		{
			// X is fixed at 382, and Y is the frame top plus 205 screen-scaled units; the line
			// after adds 31 more.
			Pos = new Vector2(382, FrameTop.Y  + 205 * Sengine.ScreenRatioUpwardsMultiplier.Y);
			paragraph = new ParagraphTeletext(false);

		
		Pos.Y += 31 * Sengine.ScreenRatioUpwardsMultiplier.Y;

		string buytext = Localization.GetText(2174);

		if (!seatorboatcost.CurrentBoatAtMaxSeats)
		{
		buytext = Localization.GetText(2175);

		}

         paragraph.SetUpParagraph(Vector2.Zero, 0, AssetContainer.RevisedPixelFont,AssetContainer.TextBoxTextSize , 
            buytext, "XXXXXXXXXXXXXXXXXXXXXX", false, false, 2.0f, 1, false);

            paragraph.AutoCompleteParagraph();

            paragraph.linemaker.SetAllColours(ColourData.GoldTextColour);


		BackFrame = new GameObject();
		BackFrame.DrawRect = Game1.WHitePixelRect;
		BackFrame.SetAllColours(60 / 255f, 49 / 255f, 42 / 255f);
		BackFrame.SetDrawOriginToCentre();
		BackFrame.vLocation = Pos;
		// The backing sits 25 units below the text anchor; its draw stretches the white pixel by a
		// 350 by 100 scale.
		BackFrame.vLocation.Y +=25;

		}

   
   
   public void DrawBuyBoatOrSeatTextManager(SpriteBatch pointspritebatch, Vector2 Offset)
   {
   BackFrame.Draw(pointspritebatch, AssetContainer.SpriteSheet, Offset, new Vector2(350,100));
   paragraph.DrawParagraphTeletext(AssetContainer.RevisedPixelFont, pointspritebatch, Offset + Pos, true);
   }
		}
}
