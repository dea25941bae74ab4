/*
 * Draws an icon's index number above it, with a small green square behind the number. SetActive
 * flashes the number green and fades it back to grey-brown, and fades the square out from 0.4.
 * Once the roll has stopped, the square holds at 0.4 instead. UpdateNumberPopUp has to run each
 * frame for both fades to advance, and GachaCompleteResetAlpha hides the square for the next roll.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.GenericUI;
using FendeMex.HeroInfo;
using FendeMex.Weapons;
using SEngine;
using SEngine.Localization;
using FendeMex;
using SEngine.Text;

namespace FendeMex.TownMenu.CampFire.TravellingMerchantObjectReveal.HeroGacha.Icon
{
    class NumberPopUp : GameObject
    {
        string NumberToDraw;
        GameObject Highlight;
        bool RollStopped;
        public NumberPopUp(int Index)
        {
            this.SetAllColours(ColourData.GreyBrownTextColour);
            NumberToDraw = Index.ToString();
            // The label sits 50 upward-ratio units above the icon and then 18 more reduction-ratio
            // units (3 times 6).
            vLocation.Y = -50 * Sengine.ScreenRatioUpwardsMultiplier.Y;
            vLocation.Y -= 3 * 6 * Sengine.ScreenRationReductionMultiplier.Y;
            scale = AssetContainer.TextBoxTextSize;

            Highlight = new GameObject();
            Highlight.DrawRect = Game1.WHitePixelRect;
            Highlight.scale = 20;
            // Lifts the highlight square 4 units relative to the text.
            Highlight.vLocation.Y -= 4;
            Highlight.SetDrawOriginToCentre();
            Highlight.SetAllColours(ColourData.MainGreen);
            // Starts hidden, so the square only shows after SetActive.
            Highlight.SetAlpha(0);
            RollStopped = false;
        }
        public void GachaCompleteResetAlpha()
        {
            Highlight.SetAlpha(0);
            RollStopped = false;
        }
        public void SetActive(bool _RollStopped)
        {
            RollStopped = _RollStopped;
            // The text colour runs from MainGreen back to GreyBrownTextColour, the same colour the
            // constructor sets. Each activation therefore ends on the resting colour.
            this.SetColours(false, 0.06f, ColourData.MainGreen.X, ColourData.MainGreen.Y, ColourData.MainGreen.Z, ColourData.GreyBrownTextColour.X, ColourData.GreyBrownTextColour.Y, ColourData.GreyBrownTextColour.Z);
            // The fade is set on every call, and a stopped roll then overrides it with a fixed
            // 0.4.
            Highlight.SetAlpha(false, 0.09f, 0.4f, 0);
            // After the roll stops the highlight holds at 0.4 instead of fading.
            if (RollStopped)
            {
                Highlight.SetAlpha(0.4f);
            }
        }
        public void UpdateNumberPopUp(float DeltaTime)
        {
            // Both objects advance here; skipping this call freezes the flash and the highlight.
            Highlight.UpdateColours(DeltaTime);
            this.UpdateColours(DeltaTime);
        }
        public void DrawNumberPopUp(Vector2 IconLocation ,SpriteBatch pointspritebatch)
        {
            // Skips drawing the highlight once its alpha is 0.
            if (Highlight.fAlpha > 0)
                Highlight.Draw(pointspritebatch, AssetContainer.SpriteSheet, vLocation + IconLocation);
            TextFunctions.DrawJustifiedText(NumberToDraw, scale, vLocation + IconLocation, GetColour(),
                fAlpha, AssetContainer.RevisedPixelFont, pointspritebatch);
        }
    }
}
