namespace FendeMex.TownMenu.MapViewer.Waves.Icons.SummaryScreen.SeaS
using Localization = SEngine.Localization;
{
using Localization = SEngine.Localization;
    /// <summary>
using Localization = SEngine.Localization;
    /// A box under the sea side showing either a green barricade-cleared text or red remaining and
using Localization = SEngine.Localization;
    /// default barricade hits for this town and wave.
using Localization = SEngine.Localization;
    /// </summary>
using Localization = SEngine.Localization;
    class BarricadeHealth : SEngine.GameObject
using Localization = SEngine.Localization;
    {
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
        public SEngine.Text.ParagraphTeletext paragraph;
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
        SEngine.GameObject whiteboxframe;
using Localization = SEngine.Localization;
        Microsoft.Xna.Framework.Vector2 WhiteBoxvScale;
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
        SEngine.GameObject TextClr;
using Localization = SEngine.Localization;
        string TextToWrite;
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
        SEngine.GameObject FlagOrSword;
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
        #region Constructors
using Localization = SEngine.Localization;
        public BarricadeHealth(RelicStatus relicstatus, int TownID, int Wave)
using Localization = SEngine.Localization;
        {
using Localization = SEngine.Localization;
            // Always true, so the else branches below never run, and TextClr is always set, so
using Localization = SEngine.Localization;
            // drawing uses the justified text path.
using Localization = SEngine.Localization;
            bool NEwVerso = true;
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                whiteboxframe = new SEngine.GameObject();
using Localization = SEngine.Localization;
                whiteboxframe.DrawRect = Game1.WHitePixelRect;
using Localization = SEngine.Localization;
                whiteboxframe.SetDrawOriginToCentre();
using Localization = SEngine.Localization;
                whiteboxframe.SetAllColours(GenericUI.ColourData.StandardDarkBGCenter);
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
            if (NEwVerso)
using Localization = SEngine.Localization;
            {
using Localization = SEngine.Localization;
                whiteboxframe.vLocation = new Microsoft.Xna.Framework.Vector2(3, 0);
using Localization = SEngine.Localization;
                WhiteBoxvScale = new Microsoft.Xna.Framework.Vector2(370, 30);
using Localization = SEngine.Localization;
            }
using Localization = SEngine.Localization;
            else
using Localization = SEngine.Localization;
            {
using Localization = SEngine.Localization;
                WhiteBoxvScale = new Microsoft.Xna.Framework.Vector2(190, 70);
using Localization = SEngine.Localization;
                whiteboxframe.vLocation = new Microsoft.Xna.Framework.Vector2(45, 12);
using Localization = SEngine.Localization;
            }
using Localization = SEngine.Localization;
            
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
            paragraph = new SEngine.Text.ParagraphTeletext(false);
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;

using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
            // Zero or negative health counts as the barricade being smashed.
using Localization = SEngine.Localization;
            if (relicstatus.BarricadeHealthRemaining <= 0)
using Localization = SEngine.Localization;
            {
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                TextToWrite = SEngine.Localization.Localization.GetText(2077);
using Localization = SEngine.Localization;
                SetAllColours(GenericUI.ColourData.MainGreen);
using Localization = SEngine.Localization;
            }
using Localization = SEngine.Localization;
            else
using Localization = SEngine.Localization;
            {
using Localization = SEngine.Localization;
                TextToWrite = SEngine.Localization.Localization.GetText(2078) + relicstatus.BarricadeHealthRemaining.ToString() + "/"
using Localization = SEngine.Localization;
                        + BeachBattle.Barricade.BarricadeSmashData.GetDefaultBarricadeSmashCounter(
using Localization = SEngine.Localization;
                            (Game.World.Data.TownName)TownID, Wave).ToString();
using Localization = SEngine.Localization;
                SetAllColours(GenericUI.ColourData.MainRed);
using Localization = SEngine.Localization;
            }
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
            // The string's length sets the paragraph line width.
using Localization = SEngine.Localization;
            string STRINGFORLENGTH = "XXXXXXXXXXXXX";
using Localization = SEngine.Localization;
            if (NEwVerso)
using Localization = SEngine.Localization;
            {
using Localization = SEngine.Localization;
                STRINGFORLENGTH = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
using Localization = SEngine.Localization;
                TextClr = new SEngine.GameObject();
using Localization = SEngine.Localization;
                TextClr.SetAllColours(GenericUI.ColourData.GreyTextColour);
using Localization = SEngine.Localization;
            }
using Localization = SEngine.Localization;
            paragraph.SetUpParagraph(Microsoft.Xna.Framework.Vector2.Zero, 0, AssetContainer.RevisedPixelFont, AssetContainer.TextBoxTextSize,
using Localization = SEngine.Localization;
               TextToWrite,
using Localization = SEngine.Localization;
               STRINGFORLENGTH,
using Localization = SEngine.Localization;
                false, false, 2, 1, false, -1);
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
            paragraph.linemaker.SetAllColours(GenericUI.ColourData.GreyTextColour);
using Localization = SEngine.Localization;
            if (relicstatus.BarricadeHealthRemaining <= 0) { paragraph.linemaker.SetAllColours(GenericUI.ColourData.MainGreen); }
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
            paragraph.AutoCompleteParagraph();
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
            vLocation = new Microsoft.Xna.Framework.Vector2(0, 145);
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
            if (NEwVerso)
using Localization = SEngine.Localization;
            {
using Localization = SEngine.Localization;
                vLocation.Y += 7;
using Localization = SEngine.Localization;
            }
using Localization = SEngine.Localization;
        }
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
        #endregion
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
        #region Update
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
        public void UpdateBarricadeHealth(float DeltaTime)
using Localization = SEngine.Localization;
        {
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
        }
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;

using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
        #endregion
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
        #region Draw
using Localization = SEngine.Localization;
        public void DrawBarricadeHealth(Microsoft.Xna.Framework.Graphics.SpriteBatch pointspritebatch, Microsoft.Xna.Framework.Vector2 Offset)
using Localization = SEngine.Localization;
        {
using Localization = SEngine.Localization;
            whiteboxframe.Draw(pointspritebatch, AssetContainer.SpriteSheet, Offset + vLocation + whiteboxframe.vLocation, WhiteBoxvScale);
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
            if (TextClr == null)
using Localization = SEngine.Localization;
            {
using Localization = SEngine.Localization;
                paragraph.DrawParagraphTeletext(AssetContainer.RevisedPixelFont, pointspritebatch, Offset + vLocation, false);
using Localization = SEngine.Localization;
            }
using Localization = SEngine.Localization;
            else
using Localization = SEngine.Localization;
            {
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
                SEngine.TextFunctions.DrawJustifiedText(TextToWrite, AssetContainer.TextBoxTextSize, Offset + vLocation + whiteboxframe.vLocation,
using Localization = SEngine.Localization;
                    TextClr.GetColour(), TextClr.fAlpha, AssetContainer.PixelFont, pointspritebatch, false, false);
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
            }
using Localization = SEngine.Localization;
        }
using Localization = SEngine.Localization;
        #endregion
using Localization = SEngine.Localization;

using Localization = SEngine.Localization;

using Localization = SEngine.Localization;

using Localization = SEngine.Localization;

using Localization = SEngine.Localization;
    }
using Localization = SEngine.Localization;
}
using Localization = SEngine.Localization;
