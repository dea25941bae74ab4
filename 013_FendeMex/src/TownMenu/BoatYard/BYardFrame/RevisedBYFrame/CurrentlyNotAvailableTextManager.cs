/*
 * Lays out a localized, gold-coloured notice and draws it at a fixed anchor. The anchor is the
 * horizontal centre of the display area, 686 screen-scaled units down. The paragraph is completed
 * at once and then rewrapped into a narrow, left-justified block of width 250.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Text;
using SEngine.Localization;
using FendeMex.GenericUI;


namespace FendeMex.TownMenu.BoatYard.BYardFrame.RevisedBYFrame
{
		class CurrentlyNotAvailableTextManager
		{
		Vector2 ParentVector;
		public ParagraphTeletext paragraph;
		
		public CurrentlyNotAvailableTextManager(Player player, bool dutch)
		{
			float backtop = 686;

			ParentVector = new Vector2(SceneData.IphoneDisplayArea.Width /2, backtop* Sengine.ScreenRatioUpwardsMultiplier.Y) ;
			
			
   paragraph = new ParagraphTeletext(false);

          string TextToSay = Localization.GetText(2176);
                  

         paragraph.SetUpParagraph(Vector2.Zero, 0, AssetContainer.RevisedPixelFont,AssetContainer.TextBoxTextSize , 
            TextToSay, "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", false, false, 2.0f, 1, false);

            paragraph.AutoCompleteParagraph();

            paragraph.linemaker.SetAllColours(ColourData.GoldTextColour);

        // The reformatter's result replaces the field, so drawing uses the narrowed layout.
        paragraph = TextReformatter.GetNarrowTextLeftJused(paragraph, AssetContainer.RevisedPixelFont, 250);

		}
   
   
   public void DrawCurrentlyNotAvailableTextManager(SpriteBatch pointspritebatch, Vector2 Offset)
   {
   paragraph.DrawParagraphTeletext(AssetContainer.RevisedPixelFont, pointspritebatch, Offset + ParentVector, true);
   }
		}
}
