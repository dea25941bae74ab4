/*
 * Draws a framed hero-soul counter, with a localized label, a small soul stone and the player's
 * soul count. Update refreshes the count text from the inventory, and Draw renders the frame,
 * label, stone and number relative to the counter's location.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;
using SEngine.Localization;
using SEngine.Objects;
namespace FendeMex.GenericUI.HeroSouls
{

    class HeroSoulCounter : GameObject
    {

        private string TextTo;
        GameObject textoj;
        HeroSoulObject herosoul;
        bool LeftDraw;
        GameObject NumberOfThings;
        private string NumberOfThingsText;

        public HeroSoulCounter(bool _LeftDraw=true)
        {
            LeftDraw = _LeftDraw;



            DrawRect = new Rectangle(261, 438, 89, 28);
            SetDrawOriginToCentre();
            scale = 3f;
            TextTo = Localization.GetText(420);


            textoj = new GameObject();
            textoj.scale = AssetContainer.TextBoxTextSize;
            textoj.SetAllColours(ColourData.GoldTextColour);



            herosoul = new HeroSoulObject(true);

            // For the left-drawn layout only X = -115 survives, because the Y set here is
            // overwritten just below.
            if (LeftDraw)
                textoj.vLocation = new Vector2(-115, -30);
            else
            { }



            // This Y applies to both layouts and scales with the screen ratio.
            textoj.vLocation.Y = -40f * Sengine.ScreenRatioUpwardsMultiplier.Y;

            herosoul.vLocation.X = -90;
            herosoul.vLocation.Y += 9;



            NumberOfThings = new GameObject();
            NumberOfThings.SetAllColours(ColourData.HeroSoulBlue);
            NumberOfThings.vLocation = new Vector2(-70, -8 * Sengine.ScreenRatioUpwardsMultiplier.Y);
            // The count shows a single space until the first update fills it in.
            NumberOfThingsText = " ";

            // Width is how much wider the localized label is than the reference text "Hero Souls".
            // A label 20 units wider moves the text from X = -115 to -135, and a narrower label
            // gives a negative width that moves it right.
            float Width = SpringFontUtil.MeasureString(TextTo, AssetContainer.RevisedPixelFont).X - SpringFontUtil.MeasureString("Hero Souls", AssetContainer.RevisedPixelFont).X;

            // This only writes a warning to the console. The layout is not changed when the label
            // is wider than half the frame's source width, 44.5.
            if (Width > DrawRect.Width * 0.5f)
                System.Console.WriteLine("TEXT IS OUT OF THE FRAME");

            textoj.vLocation.X -= Width;
        }

        public void UpdateHeroSoulCounter(Player player)
        {
            // Refreshed on every update, so the count follows inventory changes made between
            // frames.
            NumberOfThingsText = player.inventory.GetHeroSouls(true).ToString();
        }

        public void DrawHeroSoulCounter(SpriteBatch pointpritebatch, Vector2 Offset)
        {
            Draw(pointpritebatch, AssetContainer.UISheet, Offset);

            // The left layout draws with a drop shadow at the counter's own scale of 3. The other
            // layout uses justified text at the label's scale.
            if (LeftDraw)
            {
                TextFunctions.DrawTextWithDropShadow(TextTo, scale, textoj.vLocation + Offset + vLocation, textoj.GetColour(), textoj.fAlpha, AssetContainer.RevisedPixelFont, pointpritebatch, false, false);

            }
            else
            {
                TextFunctions.DrawJustifiedText(TextTo, textoj.scale, textoj.vLocation + Offset + vLocation, textoj.GetColour(), textoj.fAlpha, AssetContainer.RevisedPixelFont, pointpritebatch, false, false);
            }

            herosoul.DrawHeroSoulObject(pointpritebatch, Offset + vLocation);
            TextFunctions.DrawTextWithDropShadow(NumberOfThingsText, scale, NumberOfThings.vLocation + Offset + vLocation, NumberOfThings.GetColour(), NumberOfThings.fAlpha, AssetContainer.RevisedPixelFont, pointpritebatch, false, false);

        }
    }
}
