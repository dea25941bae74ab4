/*
 * Shows the real-money hacksilver packs, one panel button per PurchaseData hacksilver option, in a
 * container whose width sets the frame's width, with a back button and gold and hacksilver labels.
 * UpdateButtons refreshes the labels on every call but reads clicks only once the frame's lerp is
 * complete. A clicked pack stores its hacksilver amount and price in LayoutSharedData and returns
 * the BUTTON_RESULT for its position. The purchase itself is left to whatever handles that result.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;
using SEngine.Input;
using SEngine.Localization;
using System;
using System.Collections.Generic;
using System.Linq;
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
    internal class HackSilverPurchaseLayout : BaseLayout
    {
        UITextButton backButton;

        List<UIPanelIconAndLabelButton> purchaseButtons;
        PanelContainer purchaseButtonContainer;

        UIIconAndLabel coinsLabel;
        UIIconAndLabel hacksilverLabel;

        public HackSilverPurchaseLayout() : base()
        {
            purchaseButtons = PurchaseData.GetPurchaseOptions(PurchaseData.PURCHASE_OPTIONS.HACKSILVER_PURCHASE);
            purchaseButtonContainer = new PanelContainer();

            // The buttons must be added before the frame is built, because the frame width is
            // taken from the container's Width.
            for (int i = 0; i < purchaseButtons.Count; i++)
            {
                purchaseButtonContainer.AddPanelButton(purchaseButtons[i]);
            }


            // Initialise the frame and frame location (off screen above)
            frameBox = new UITiledFramebox(purchaseButtonContainer.Width, 4, SceneData.PixelScale, UITiledFramebox.STYLE.STANDARD);
            frameBox.vLocation = CommonData.FrameboxInitialPosTopOfScreen;
            this.initialYValue = this.frameBox.vLocation.Y;
            frameBox.title = SEngine.Localization.Localization.GetText(LocalizationString.HUB_MENUHOTSPOT_RESPENDHS);

            this.coinsLabel = new UIIconAndLabel(IconData.SPRITE.COINS);
            this.hacksilverLabel = new UIIconAndLabel(IconData.SPRITE.HACKSILVER_SMALL);
            // Setting both Value and TargetValue to the starting Y means the lerper begins at rest
            // at the top position.
            this.yLerper.Value = this.yLerper.TargetValue = frameBox.vLocation.Y;
            // Get buttons
            buttons = ButtonManager.CreateButtons(BUTTON_LAYOUT.SINGLE_BACK_BUTTON);
            backButton = buttons[0] as UITextButton;
        }

        public List<UIPanelIconAndLabelButton> GetButtons()
        {
            return purchaseButtons;
        }

        /// <summary>
        /// Both lerp overrides simply defer to the base behaviour.
        /// </summary>
        public override void LerpIn()
        {
            base.LerpIn();            
        }
        public override void LerpOut()
        {
            base.LerpOut();            
        }

        public override BUTTON_RESULT UpdateButtons(float DeltaTime, Player player)
        {
            this.coinsLabel.label = player.inventory.GetItemCount(LootType.Gold).ToString();
            this.hacksilverLabel.label = player.inventory.Gipc().ToString();
            TouchInput t = player.player.touchinput;
            if (lerpComplete)
            {
                // The device back input is honoured as well as the button. ConsumBackButton runs
                // before BACK is returned.
                if (backButton.IsClicked(t, Vector2.Zero, 0, 0) || player.inputmap.BackTapped)
                {
                    player.inputmap.ConsumBackButton();
                    return BUTTON_RESULT.BACK;
                }

                for (int count = 0; count < purchaseButtons.Count(); count++)
                {
                    UIPanelIconAndLabelButton b = purchaseButtons[count];
                    if (b.IsClicked(t, Vector2.Zero, 0, 0))
                    {
                        int gold;
                        int silver;
                        // The click index is also used to index HACKSIVER_PURCHASE_OPTIONS, so the
                        // button list must stay in the same order as that array. Only the return
                        // value of GetHacksilverAmt is stored; the gold and silver outputs are not
                        // kept.
                        LayoutSharedData.hacksilverToBePurchased = PurchaseData.HACKSIVER_PURCHASE_OPTIONS[count].GetHacksilverAmt(out gold, out silver);
                        LayoutSharedData.realmoneyToBeSpent = PurchaseData.HACKSIVER_PURCHASE_OPTIONS[count].cost;

                        // Indices 0 to 4 map to the five pack results in order. Any higher index
                        // falls back to the gold-chest result, so a sixth option would get the
                        // same result as index 4.
                        switch (count)
                        {
                            case 0:
                                return BUTTON_RESULT.SPEND_REAL_MONEY_Pile_Of_HackSilver;
                            case 1:
                                return BUTTON_RESULT.SPEND_REAL_MONEY_Sack_Of_Hack;
                            case 2:
                                return BUTTON_RESULT.SPEND_REAL_MONEY_Stash_Of_Hacksilver;
                            case 3:
                                return BUTTON_RESULT.SPEND_REAL_MONEY_Chest_Of_HackSilver;
                            case 4:
                                return BUTTON_RESULT.SPEND_REAL_MONEY_GoldChest_ofHackSilver;
                            default:
                                return BUTTON_RESULT.SPEND_REAL_MONEY_GoldChest_ofHackSilver;
                        }
                    }
                }
            }
            return BUTTON_RESULT.NONE;
        }

        public override void Draw(SpriteBatch pointspritebatch)
        {
            if (ShouldNotDraw())
                return;
            frameBox.DrawFramebox(pointspritebatch, Vector2.Zero);
            ButtonManager.Draw(frameBox, pointspritebatch, BUTTON_LAYOUT.SINGLE_BACK_BUTTON, buttons);
            // The panel is repositioned on every draw relative to the frame's top, so it moves
            // with the frame. The offset is scaled by the vertical screen ratio.
            this.purchaseButtonContainer.vLocation = this.frameBox.GetTopScreenPos() + CommonData.OffsetForPanelButtonInFramebox_HacksilverPurchase * Sengine.ScreenRatioUpwardsMultiplier.Y;
            this.purchaseButtonContainer.DrawPanel(pointspritebatch, Vector2.Zero);
        }
    }
}
