using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using Spring.Comms;
using Localization = SEngine.Localization;

namespace FendeMex.GenericUI.AlchemistTopUp.AlchemistBuyPanel
{
    /// <summary>
    /// Single action button on the alchemist buy panel; its label and state depend on affordability
    /// and connection.
    /// </summary>
    class AlchemistInfoButtons
    {
        UITextButton button;

        /// <summary>
        /// Cannot afford and no server connection gives a red, inactive button at full scale;
        /// otherwise the label shows buy or go-to-shop at two-thirds scale.
        /// </summary>
        public AlchemistInfoButtons(bool CanAfford, bool IsConnectedToWeb_AllowPurchase)
        {
            if(CanAfford)
            {
                button = new UITextButton(Localization.Localization.GetText(460), 2f / 3f);
            }
            else
            {
                if (!IsConnectedToWeb_AllowPurchase)
                {
                    button = new UITextButton(Localization.Localization.GetText(265), 1f);
                    button.SetToRed(true);
                    button.bActive = false;
                }
                else
                {
                    button = new UITextButton(Localization.Localization.GetText(461), 2f / 3f);
                }
            }
            button.vLocation = new Vector2(0, 350f);
            



        }

        public bool UpdateAlchemistInfoButtons(Player player, float DeltaTime, Vector2 Offset)
        {
            // Offset must already include the frame position, since the hit test uses it directly.
            // On the touch-down, as the alchemist screen's exit on any tap reads it in the same frame.
            bool WasClicked = button.IsClickedTapArray(player.player.touchinput, Offset,20f,50f);
            return WasClicked;
        }

        public void DrawUITextButton(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            button.DrawButton(pointspritebatch, Offset);
        }

    }
}
