/*
 * Displays the player's premium currency as a number that counts toward the inventory's Gipc value
 * instead of jumping straight to it.
 */
using SEngine.Lerp;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using SEngine;

namespace FendeMex.TownMenu.MercenaryGacha.NewBlackHand.PremiumCurrencyDisplay
{
    class TextDisplay
    {
        NumberLerp numberlerper;

        public TextDisplay()
        {
            numberlerper = new NumberLerp();
        }

        public void UpdateTextDisplay(float DeltaTime, Player player)
        {
            // A new target is set only when the value has changed, so an unchanged balance does
            // not call SetNewValue every frame.
            if (player.inventory.Gipc() != numberlerper.CurrentTargetValue_DoNotDraw)
            {
                numberlerper.SetNewValue(player.inventory.Gipc());
            }

            numberlerper.UpdateNumberLerp(DeltaTime);
        }

        public void DrawTextDisplay(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            Offset.Y += 10;
            // The transitioning value is truncated to an int for display and drawn 10 units below
            // the given point.
            SEngine.TextFunctions.DrawJustifiedText(((int)numberlerper.CurrentTransitioningValue).ToString() ?? "", 4, Offset, Color.White, 1f, AssetContainer.PixelFont, pointspritebatch, false, false);
        }
    }
}
