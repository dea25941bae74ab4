/*
 * Draws a pulsing green line of localized text (id 24) with a drop shadow at (600, 500) plus the
 * caller's offset. UpdateWaitingText must run each frame to keep its alpha cycling via
 * GameObject.AlphaCycle.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Localization;
using PixelCharacter.Speech;
using FendeMex.GenericUI;

namespace FendeMex.Events.RewardsScreen.RewardVerify
{
    class WaitingText : GameObject
    {
        public WaitingText()
        {
            SetAllColours(ColourData.MainGreen);
            scale = AssetContainer.TextBoxTextSize;
            YoTextMama =  Localization.GetText(24);
            vLocation = new Vector2(600, 500);
        }
        public void UpdateWaitingText(float DeltaTime)
        {
            AlphaCycle(0.8f, 1.0f,0.8f);
        }
        string YoTextMama;

        public void DrawWaitingText(SpriteBatch pointspritebatch, Vector2 Offset)
        {
           TextFunctions.DrawTextWithDropShadow(this.YoTextMama, this.scale, this.vLocation + Offset, this.GetColour(), this.fAlpha, AssetContainer.RevisedPixelFont, pointspritebatch, false, false);
        }
    }
}
