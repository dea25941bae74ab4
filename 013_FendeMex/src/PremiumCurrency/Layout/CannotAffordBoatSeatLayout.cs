/*
 * Builds the popup shown when the player cannot pay for the next boat or a boat seat. The framebox
 * size, red text and sub-panels depend on whether gold, resources or both are short, and there is
 * one back button. UpdateButtons handles input only after the frame has finished sliding in,
 * returning BACK or the first non-NONE result from a sub-panel. Draw layers the frame, text,
 * sub-panels and buttons.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.GenericUI;
using FendeMex.PremiumCurrency.Strings;
using FendeMex.Icons;
using FendeMex.Boats;
using FendeMex.PremiumCurrency.Layout.SubLayout;
using FendeMex.Economy;
using FendeMex.TownMenu;


namespace FendeMex.PremiumCurrency.Layout
{
    class CannotAffordBoatSeatLayout : BaseLayout
    {
        UITextButton backButton;
        FrameStringPlacementManager frameText;
        List<BaseSubLayout> subLayouts;
        UIIconAndLabel hacksilverLabel = null;

        /// <summary>
        /// Read once in the constructor, so it must be set before a layout is created; later
        /// changes do not affect an existing frame.
        /// </summary>
        public static string FrameTitle = "";

        public CannotAffordBoatSeatLayout(Player player)
        {
            PlayerBoatData data = player.GetMostRecentlySelectedBoatData();
            bool needMoreGold = false, needMoreResources = false;
            // The cost checked depends on the current purchase type: for CannotAffordBoat it is
            // the next boat's cost for the selected boat, and otherwise it is the seat cost for
            // that boat's type.
            if (PremiumCurrencyManager.iaptype == IAPType.CannotAffordBoat)
            {
                BoatType bt;
                CostInfo ci = BoatCosts.GetNextBoatCosts(data, out bt);
                needMoreGold = !LayoutUtil.HasEnoughGoldForBoat(player, ci.GetAsLootList());
                needMoreResources = !LayoutUtil.HasEnoughResourcesForBoat(player, ci.GetAsLootList());
            }
            else
            {
                CostInfo ci = BoatCosts.GetCostForSeat(data.ThisBoatType);
                needMoreGold = !LayoutUtil.HasEnoughGoldForBoat(player, ci.GetAsLootList());
                needMoreResources = !LayoutUtil.HasEnoughResourcesForBoat(player, ci.GetAsLootList());
            }

            // Hacksilver bit... We don't want this right now, since it's not sure if we have enough.
            needMoreResources = true;
            needMoreGold = false;

            // Show the necessary panel
            if (needMoreGold && needMoreResources)
                frameBox = new UITiledFramebox(6, 5, SceneData.PixelScale);
            else
                frameBox = new UITiledFramebox(5, 3, SceneData.PixelScale);
            frameBox.vLocation = CommonData.FrameboxInitialPosTopOfScreen;
            frameBox.title = FrameTitle;

            // The gold needed is read from the seat cost of the basic starting boat, whatever boat
            // type data holds.
            int goldForSeat = EconomyData.GetCostForBoatSeat(BoatType.BasicStartingBoat).GetItemCount(LootUsage.LootType.Gold);

            // Handle composite layouts
            subLayouts = new List<BaseSubLayout>();
            List<string> frameStrings = null;
            // Each branch picks the frame strings and sub-panels to match the final flags. The
            // float passed to each sub-layout differs between the stacked two-panel case and the
            // single-panel cases.
            if (needMoreGold && needMoreResources)
            {
                frameStrings = StringData.CANNOT_AFFORD_BOAT_SEATS_NO_GOLD_AND_RESOURCES.ToList<string>();
                NeedMoreGoldSubLayoutShort goldLayout = new NeedMoreGoldSubLayoutShort(this, 100f);
                goldLayout.SetRequiredGold(goldForSeat);
                NeedMoreResourcesSubLayoutShort resLayout = new NeedMoreResourcesSubLayoutShort(this, 105f);
                subLayouts.Add(goldLayout);
                subLayouts.Add(resLayout);
            }
            else if (needMoreGold)
            {
                frameStrings = StringData.CANNOT_AFFORD_BOAT_SEATS_NO_GOLD.ToList<string>();
                NeedMoreGoldSubLayout goldLayout = new NeedMoreGoldSubLayout(this, 190f);
                goldLayout.SetRequiredGold(goldForSeat);
                subLayouts.Add(goldLayout);
            }
            else
            {
                frameStrings = StringData.CANNOT_AFFORD_BOAT_SEATS_NO_RESOURCES.ToList<string>();
                NeedMoreResourcesSubLayout resLayout = new NeedMoreResourcesSubLayout(this, 190f);
                hacksilverLabel = new UIIconAndLabel(IconData.SPRITE.HACKSILVER_SMALL);
                subLayouts.Add(resLayout);
            }

            // Set up frame text
            frameText = new FrameStringPlacementManager(frameStrings, this,
                FrameStringPlacementManager.ALIGNMENT.CENTER, 0f, 0f);
            frameText.textColor = CommonData.FrameTextRedColor;

            // Set up buttons
            buttons = ButtonManager.CreateButtons(BUTTON_LAYOUT.SINGLE_BACK_BUTTON);
            // Kept separately so UpdateButtons can test it without indexing the list;
            // SINGLE_BACK_BUTTON creates exactly one button.
            backButton = buttons[0] as UITextButton;
        }

        public override BUTTON_RESULT UpdateButtons(float DeltaTime, Player player)
        {
            if (hacksilverLabel != null)
                hacksilverLabel.label = player.inventory.Gipc(false).ToString();

            SEngine.Input.TouchInput touchinput = player.player.touchinput;

            // Input is ignored while the frame is still sliding, but the sub-layouts keep updating
            // below.
            if (lerpComplete)
            {
                if (backButton.IsClicked(touchinput, Vector2.Zero) || player.inputmap.BackTapped)
                {
                    // Consumes the back press so the same tap is not acted on again.
                    player.inputmap.ConsumBackButton();
                    return BUTTON_RESULT.BACK;
                }

                // Sub-layouts are asked in list order, and the first non-NONE result is returned
                // at once. That early return also skips their Update calls for this frame.
                foreach(BaseSubLayout subLayout in subLayouts)
                {
                    BUTTON_RESULT result = subLayout.UpdateButtons(player);
                    if(result != BUTTON_RESULT.NONE)
                        return result;
                }
            }

            foreach (BaseSubLayout subLayout in subLayouts)
                subLayout.Update(player);

            return BUTTON_RESULT.NONE;
        }

        public override void Draw(SpriteBatch pointspritebatch)
        {
            // Drawing stops only once a LerpOut has finished, so a frame sliding out is still
            // drawn.
            if (ShouldNotDraw())
                return;
            frameBox.DrawFramebox(pointspritebatch, Vector2.Zero);
            frameText.DrawStrings(pointspritebatch);

            foreach (BaseSubLayout subLayout in subLayouts)
                subLayout.Draw(pointspritebatch);

            // Drawn last so the back button appears over the frame and sub-panels.
            ButtonManager.Draw(frameBox, pointspritebatch, BUTTON_LAYOUT.SINGLE_BACK_BUTTON, buttons);
        }
    }
}
