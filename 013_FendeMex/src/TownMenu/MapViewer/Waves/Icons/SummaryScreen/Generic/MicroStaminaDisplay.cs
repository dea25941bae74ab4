/*
 * Draws a small stamina-cost box: a dark background, two localized label lines, a stamina icon and
 * an "x<cost>" count. Its look is fixed at construction. If current stamina is below the cost, the
 * count turns red and the icon's source rectangle shifts; otherwise the count is green.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using FendeMex.GenericUI;
using SEngine;
using Localization = SEngine.Localization;

namespace FendeMex.TownMenu.MapViewer.Waves.Icons.SummaryScreen.Generic
{
    class MicroStaminaDisplay
    {
        GameObject StaminaNugget;
        string TextToDraw;
        GameObject TextObj;
        GameObject bground;
        Vector2 bgroundvscale;
        int StaminaCost;

        public MicroStaminaDisplay(int Stamina, Player player)
        {
            StaminaCost = Stamina;

            StaminaNugget = new GameObject();
            // DrawRect is a Rectangle field, so this copies the shared rectangle, and the shift
            // below changes only this icon.
            StaminaNugget.DrawRect = StaminaFilling.StaminaDrawRect;
            StaminaNugget.scale = 3f;
            StaminaNugget.SetDrawOriginToCentre();

            // A cost of 5 gives "x5".
            TextToDraw = "x" + Stamina.ToString();

            TextObj = new GameObject();
            TextObj.SetAllColours(ColourData.MainGreen);
            TextObj.vLocation.X = 8f;
            TextObj.vLocation.Y = -14f;
            TextObj.scale = AssetContainer.TextScaleFour;

            bground = new GameObject();
            bground.DrawRect = Game1.WHitePixelRect;
            bground.SetDrawOriginToCentre();
            bground.SetAllColours(ColourData.StandardDarkBGCenter);
            bgroundvscale = new Vector2(60f, 65f);

            if(player.stam.GetCurrentStamina(true) < Stamina)
            {
                // Moves the icon's source rectangle 6 pixels left on the UI sheet to pick a
                // different sprite.
                StaminaNugget.DrawRect.X -= 6;
                TextObj.SetAllColours(ColourData.MainRed);   
            }
        }

        public void UpdateMicroStaminaDisplay(float DeltaTime)
        {
            
        }

        public void DrawMicroStaminaDisplay(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            // Everything sits 25 units right of the caller's offset; the two label lines are drawn
            // 24 and 10 units above it.
            Offset.X += 25f;

            bground.Draw(pointspritebatch, AssetContainer.SpriteSheet, Offset, bgroundvscale);
            TextFunctions.DrawJustifiedText(Localization.Localization.GetText(2096), AssetContainer.TextScaleTwo, 
                Offset + new Vector2(0f, -24f), TextObj.GetColour(), 1f, AssetContainer.PixelFont, pointspritebatch, false, false);
            TextFunctions.DrawJustifiedText(Localization.Localization.GetText(1569), AssetContainer.TextScaleTwo,
                Offset + new Vector2(0f, -10f), TextObj.GetColour(), 1f, AssetContainer.PixelFont, pointspritebatch, false, false);

            // Single-digit costs shift the icon 18 left and larger ones 22. With a cost of 5 the
            // icon ends 7 right of the caller's X; with a cost of 12, only 3.
            if(StaminaCost < 10)
            {
                Offset.X -= 18f;
            }
            else
            {
                Offset.X -= 22f;
            }
            

            Offset.Y += 13f;

            StaminaNugget.Draw(pointspritebatch, AssetContainer.UISheet, Offset);

            Offset.X += 4f;

            // The count is drawn at the icon position plus 4, plus TextObj's own (8, -14).
            TextFunctions.DrawTextWithDropShadow(TextToDraw, TextObj.scale, TextObj.vLocation + Offset, TextObj.GetColour(), TextObj.fAlpha,
                AssetContainer.RevisedPixelFont, pointspritebatch, false, false, false, 0f, 0);
        }
    }
}
