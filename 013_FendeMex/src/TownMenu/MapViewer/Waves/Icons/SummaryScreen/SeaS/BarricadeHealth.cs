/*
 * Builds the barricade status line for the sea side. When no barricade health remains it shows one
 * localized text in green. Otherwise it shows another localized text followed by
 * remaining/default, with the default taken from BarricadeSmashData for the town and wave. With
 * the NEwVerso layout set in the constructor, the text is drawn with DrawJustifiedText over a dark
 * box, and the paragraph is drawn only when TextClr is null.
 */
using Localization = SEngine.Localization;
namespace FendeMex.TownMenu.MapViewer.Waves.Icons.SummaryScreen.SeaS
{
    class BarricadeHealth : SEngine.GameObject
    {

        public SEngine.Text.ParagraphTeletext paragraph;

        SEngine.GameObject whiteboxframe;
        Microsoft.Xna.Framework.Vector2 WhiteBoxvScale;

        SEngine.GameObject TextClr;
        string TextToWrite;

        SEngine.GameObject FlagOrSword;

        #region Constructors
        /// <summary>
        /// Example: with 3 health remaining and a default of 8 for this town and wave, the text is
        /// the localized prefix followed by "3/8". At 0 or below, only the other localized text is
        /// shown. TownID is cast to TownName for the lookup.
        /// </summary>
        public BarricadeHealth(RelicStatus relicstatus, int TownID, int Wave)
        {
            // Fixed to true, so the first branch of each NEwVerso check is the one taken: a 370 by
            // 30 box at (3, 0).
            bool NEwVerso = true;


                whiteboxframe = new SEngine.GameObject();
                whiteboxframe.DrawRect = Game1.WHitePixelRect;
                whiteboxframe.SetDrawOriginToCentre();
                whiteboxframe.SetAllColours(GenericUI.ColourData.StandardDarkBGCenter);

            if (NEwVerso)
            {
                whiteboxframe.vLocation = new Microsoft.Xna.Framework.Vector2(3, 0);
                WhiteBoxvScale = new Microsoft.Xna.Framework.Vector2(370, 30);
            }
            else
            {
                WhiteBoxvScale = new Microsoft.Xna.Framework.Vector2(190, 70);
                whiteboxframe.vLocation = new Microsoft.Xna.Framework.Vector2(45, 12);
            }
            

            paragraph = new SEngine.Text.ParagraphTeletext(false);



            if (relicstatus.BarricadeHealthRemaining <= 0)
            {

                TextToWrite = SEngine.Localization.Localization.GetText(2077);
                // Colours the object itself green when the barricade is gone and red when health
                // remains, separately from the text colour.
                SetAllColours(GenericUI.ColourData.MainGreen);
            }
            else
            {
                TextToWrite = SEngine.Localization.Localization.GetText(2078) + relicstatus.BarricadeHealthRemaining.ToString() + "/"
                        + BeachBattle.Barricade.BarricadeSmashData.GetDefaultBarricadeSmashCounter(
                            (Game.World.Data.TownName)TownID, Wave).ToString();
                SetAllColours(GenericUI.ColourData.MainRed);
            }

            // Passed to SetUpParagraph as its STRINGFORLENGTH argument; the NEwVerso layout swaps
            // in a longer one.
            string STRINGFORLENGTH = "XXXXXXXXXXXXX";
            if (NEwVerso)
            {
                STRINGFORLENGTH = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
                // TextClr exists only in the NEwVerso layout, and its presence is what selects the
                // direct-text draw path.
                TextClr = new SEngine.GameObject();
                TextClr.SetAllColours(GenericUI.ColourData.GreyTextColour);
            }
            paragraph.SetUpParagraph(Microsoft.Xna.Framework.Vector2.Zero, 0, AssetContainer.RevisedPixelFont, AssetContainer.TextBoxTextSize,
               TextToWrite,
               STRINGFORLENGTH,
                false, false, 2, 1, false, -1);

            paragraph.linemaker.SetAllColours(GenericUI.ColourData.GreyTextColour);
            // The paragraph's lines are grey unless the barricade health is used up, in which case
            // they turn green.
            if (relicstatus.BarricadeHealthRemaining <= 0) { paragraph.linemaker.SetAllColours(GenericUI.ColourData.MainGreen); }

            paragraph.AutoCompleteParagraph();

            // The final position is (0, 152) in the NEwVerso layout, or (0, 145) without it.
            vLocation = new Microsoft.Xna.Framework.Vector2(0, 145);

            if (NEwVerso)
            {
                vLocation.Y += 7;
            }
        }

        #endregion

        #region Update

        public void UpdateBarricadeHealth(float DeltaTime)
        {

        }



        #endregion

        #region Draw
        public void DrawBarricadeHealth(Microsoft.Xna.Framework.Graphics.SpriteBatch pointspritebatch, Microsoft.Xna.Framework.Vector2 Offset)
        {
            // The box is drawn at the parent offset plus this object's and the box's own
            // locations, stretched by WhiteBoxvScale.
            whiteboxframe.Draw(pointspritebatch, AssetContainer.SpriteSheet, Offset + vLocation + whiteboxframe.vLocation, WhiteBoxvScale);

            if (TextClr == null)
            {
                paragraph.DrawParagraphTeletext(AssetContainer.RevisedPixelFont, pointspritebatch, Offset + vLocation, false);
            }
            else
            {

                // The text is drawn at the same point as the box, in PixelFont rather than the
                // paragraph's RevisedPixelFont, using TextClr's colour and alpha.
                SEngine.TextFunctions.DrawJustifiedText(TextToWrite, AssetContainer.TextBoxTextSize, Offset + vLocation + whiteboxframe.vLocation,
                    TextClr.GetColour(), TextClr.fAlpha, AssetContainer.PixelFont, pointspritebatch, false, false);

            }
        }
        #endregion




    }
}
