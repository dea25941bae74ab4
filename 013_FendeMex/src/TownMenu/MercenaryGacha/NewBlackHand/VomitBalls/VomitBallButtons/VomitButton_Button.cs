/*
 * Wraps the localized open button of a gacha purchase panel. The button sits 64 units, times the
 * screen and ultra-wide multipliers, below the offset it is given.
 */
using SEngine;
using FendeMex.GenericUI;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Localization = SEngine.Localization;

namespace FendeMex.TownMenu.MercenaryGacha.NewBlackHand.VomitBalls.VomitBallButtons
{
    class VomitButton_Button
    {
        UITextButton OpenButton;

        public VomitButton_Button()
        {
            OpenButton = new UITextButton(Localization.Localization.GetText(Localization.ID.BlackHandOpenButton), 1f);
            OpenButton.vLocation = new Vector2(0, 64 * Sengine.ScreenRatioUpwardsMultiplier.Y * Sengine.UltraWideSreenDownardsMultiplier);
        }

        public void UpdateVomitButton_Button(Vector2 Offset, Player player)
        {
            // This takes the same Offset as the draw call, so the click area lines up with the
            // drawn button.
            OpenButton.IsClicked(player.player.touchinput, Offset, 0, 0, false);
        }

        public void DrawVomitButton_Button(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            OpenButton.DrawButton(pointspritebatch, Offset, 1f);
        }
    }
}
