/*
 * Wraps one text button placed 600 down the panel; the left panel's button gets its own label.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.GenericUI;
using Localization = SEngine.Localization;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.CloudSave.SaveComparison.PlayerInfoPieces
{
    class UseButton
    {
        UITextButton button;
        public UseButton(bool IsLeft)
        {
            string Text = SEngine.Localization.Localization.GetText(1733);
            button = new UITextButton(Text, 0.6666f);
            if (IsLeft)
            {
                button.SetText(SEngine.Localization.Localization.GetText(1734));
            }
            
            button.vLocation = new Vector2(256f, 600f);
        }

        public bool UpdateUseButton(Player player, Vector2 Offset)
        {
            bool IsClicked = false;

            // Clicks count only when the X offset is exactly 0 (left) or 512 (right). This ignores
            // touches while the panels slide in or out.
            if(Offset.X == 0 || Offset.X == 512f)
            {
                IsClicked = button.IsClicked(player.player.touchinput, new Vector2(Offset.X, 0), 10f,15f, false);
            }

            return IsClicked;
        }

        public void DrawUseButton(SpriteBatch pointspritebatch,Vector2 Offset)
        {
            Offset.Y = 0;
            button.DrawButton(pointspritebatch, Offset,1f);

        }
    }
}
