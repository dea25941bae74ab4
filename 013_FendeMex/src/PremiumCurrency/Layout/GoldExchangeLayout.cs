/*
 * Lets the player trade hacksilver for gold. Offers come from the PurchaseData gold options and
 * sit in a panel container inside a titled frame that starts at the top of the screen, alongside a
 * back button and a button that returns BUY_HACKSILVER. Each UpdateButtons call first refreshes
 * which offers are affordable and updates the gold and hacksilver labels. Once the frame's lerp is
 * complete, it turns a click into a BUTTON_RESULT. A chosen offer's cost and amount are written to
 * LayoutSharedData before CONFIRMATION_FOR_BUYING_SEATS is returned.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;
using SEngine.Input;
using System.Collections.Generic;
using FendeMex.Icons;
using FendeMex.LevelUpView;
using FendeMex.TownMenu;
using FendeMex.Utility;
using FendeMex.GenericUI;
using FendeMex.PremiumCurrency.Strings;
using FendeMex.PremiumCurrency.Purchase;
using FendeMex.LootUsage;

namespace FendeMex.PremiumCurrency.Layout
{
    // Hacksilver to gold exchange view
    class GoldExchangeLayout : BaseLayout
    {
        UIIconAndLabel hacksilverLabel;
        UIIconAndLabel goldLabel;
        UITextButton backButton;

        UIIconButton buyHacksilverButton;

        List<UIPanelIconAndLabelButton> purchaseButtons;
        PanelContainer purchaseButtonContainer;

        public GoldExchangeLayout() : base()
        {
            purchaseButtons = PurchaseData.GetPurchaseOptions(PurchaseData.PURCHASE_OPTIONS.GOLD_PURCHASE);
            purchaseButtonContainer = new PanelContainer();
            foreach (var but in purchaseButtons)
                purchaseButtonContainer.AddPanelButton(but);
            // Initialise the frame and frame location (off screen above)
            frameBox = new UITiledFramebox(6, 4, SceneData.PixelScale, UITiledFramebox.STYLE.STANDARD);
            frameBox.vLocation = CommonData.FrameboxInitialPosTopOfScreen;
            frameBox.title = "GOLD EXCHANGE";

            this.hacksilverLabel = new UIIconAndLabel(IconData.SPRITE.HACKSILVER_SMALL);
            this.goldLabel = new UIIconAndLabel(IconData.SPRITE.COINS);
            // Get buttons
            buttons = ButtonManager.CreateButtons(BUTTON_LAYOUT.SINGLE_BACK_BUTTON);
            backButton = buttons[0] as UITextButton;

            buyHacksilverButton = new UIIconButton(IconData.GetRectange(IconData.SPRITE.BUY_HACKSILVER),IconData.GetTexture(IconData.SPRITE.BUY_HACKSILVER));
            // Only the X scale is reduced, so the button is drawn at 70% of its width and at full
            // height.
            buyHacksilverButton.scaleVec.X *= 0.7f;
            this.initialYValue = this.frameBox.vLocation.Y;
        }

        /// <summary>
        /// Disable a button if the player does not have enough hacksilver for it
        /// </summary>
        void DisableButtonIfPlayerCannotAfford(Player player)
        {
            foreach (var but in purchaseButtons)
            {
                // cost is a string, and int.Parse throws if it is not an integer. For example, a
                // cost of "50" with Gipc() returning 40 deactivates that button, and the button
                // becomes active again on the first update where Gipc() reaches 50.
                if (int.Parse(but.cost) > player.inventory.Gipc())
                    but.bActive = false;
                else
                    but.bActive = true;
            }
        }

        public override BUTTON_RESULT UpdateButtons(float DeltaTime, Player player)
        {
            DisableButtonIfPlayerCannotAfford(player);

            this.goldLabel.label = player.inventory.GetItemCount(LootType.Gold).ToString();
            this.hacksilverLabel.label = player.inventory.Gipc().ToString();

            TouchInput t = player.player.touchinput;
            // Until lerpComplete is set, no click is checked and NONE is returned, but the labels
            // and button states above are still refreshed on every call.
            if (lerpComplete)
            {
                if (backButton.IsClicked(t, Vector2.Zero, 0, 0))
                    return BUTTON_RESULT.BACK;

                if (buyHacksilverButton.IsClicked(t, Vector2.Zero, 0, 0))
                    return BUTTON_RESULT.BUY_HACKSILVER;

                for (int count = 0; count < purchaseButtons.Count; count++)
                {
                    UIPanelIconAndLabelButton b = purchaseButtons[count];
                    if (b.IsClicked(t, Vector2.Zero, 0, 0))
                    {
                        // Both values are parsed from the clicked button's cost and
                        // purchasedAmount strings, so a non-numeric string throws here.
                        LayoutSharedData.hacksilverToSpend = int.Parse(b.cost);
                        LayoutSharedData.goldToBeReceived = int.Parse(b.purchasedAmount);
                        return BUTTON_RESULT.CONFIRMATION_FOR_BUYING_SEATS;
                    }
                }
            }
            return BUTTON_RESULT.NONE;
        }

        public List<UIPanelIconAndLabelButton> GetButtons()
        {
            return purchaseButtons;
        }

        
        public override void Draw(SpriteBatch pointspritebatch)
        {
            if (ShouldNotDraw())
                return;
            frameBox.DrawFramebox(pointspritebatch, Vector2.Zero);
            ButtonManager.Draw(frameBox, pointspritebatch, BUTTON_LAYOUT.SINGLE_BACK_BUTTON, buttons);
            // The position is recomputed on every draw from the frame's top position, so the panel
            // follows the frame while it moves. The offset is scaled by the vertical screen ratio.
            this.purchaseButtonContainer.vLocation = this.frameBox.GetTopScreenPos() + CommonData.OffsetForPanelButtonInFramebox_GoldPurchase* Sengine.ScreenRatioUpwardsMultiplier.Y;
            this.purchaseButtonContainer.DrawPanel(pointspritebatch, Vector2.Zero);

            Vector2 cornerTopLeft = Vector2.Zero;
            Vector2 cornerBottomRight = Vector2.Zero;
            this.frameBox.GetCorners(out cornerTopLeft, out cornerBottomRight);
             
            // The button is anchored 115 units left of the frame's right edge and 275 units below
            // its top. The vertical distance is scaled by the screen ratio, so the button also
            // tracks the moving frame.
            buyHacksilverButton.vLocation.X = cornerBottomRight.X - 115;
            buyHacksilverButton.vLocation.Y = cornerTopLeft.Y + 275*Sengine.ScreenRatioUpwardsMultiplier.Y;
            buyHacksilverButton.DrawButton(pointspritebatch, Vector2.Zero,1);
        }
    }
}
