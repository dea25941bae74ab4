/*
 * Shows a vault-upgrade window for one loot resource. It is a framed panel listing the vault
 * level, capacity, safe and at-risk amounts, and the next upgrade's gain and cost, plus a hint
 * button and a purchase button. The constructor builds every visual once, and
 * SetUpFromResourceInfo fills texts, colours and five number lerpers from a GhostBankResourceInfo,
 * either snapping the numbers or letting them count from what was shown.
 * UpdateGhostBankWindowFrame advances lerpers and colour fades and reports taps.
 * DrawGhostBankWindowFrame first calls Follow, which rewrites numeric texts from the lerpers and
 * lays every child out around the frame.
 */
using SEngine;
using SEngine.Lerp;
using SEngine.Localization;
using SEngine.Objects;
using Microsoft.Xna.Framework;
using FendeMex.Font;
using FendeMex.GenericUI;
using FendeMex.Icons;
using FendeMex.LootUsage;
using FendeMex.TownMenu.Recruitment.Heroes.HeroDetailView;

namespace FendeMex.TownMenu.LootVault.GhostBank
{
    /// <summary>
    /// The frame is the only object whose position is kept between draws; every other child is
    /// repositioned from it in Follow, so a caller moves the whole window by setting vLocation.
    /// </summary>
    class GhostBankPurchaseWindow
    {
        // PUBLIC VARS:

        public Vector2 PurchaseButtonPosition { get { return purchaseUpgradeButton.vLocation; } }

        /// <summary>
        /// Setting this moves only the frame; the title, texts, buttons and panels catch up on the
        /// next DrawGhostBankWindowFrame call.
        /// </summary>
        public Vector2 vLocation { get { return frame.vLocation; } set { frame.vLocation = value; } }

        public float vLocationX { get { return frame.vLocation.X; } set { frame.vLocation.X = value; } }

        public float vLocationY { get { return frame.vLocation.Y; } set { frame.vLocation.Y = value; } }

        /// <summary>
        /// Both size properties come from the frame's tiled size, which Follow also uses for all of
        /// its offsets.
        /// </summary>
        public float Height { get { return frame.GetTotalHeight(); } }

        public float Width { get { return frame.GetTotalWidth(); } }

        // PRIVATE VARS:

        GhostBankResourceInfo info;

        /// <summary>
        /// Follow treats this frame's vLocation as its centre and reaches its edges by adding or
        /// subtracting half its total width or height.
        /// </summary>
        UITiledFramebox frame;

        TextObject titleTextObj;

        /// <summary>
        /// Computed once per instance from the engine's upward screen ratio, so an existing window
        /// does not pick up a later change to that multiplier. With a Y multiplier of 1.5,
        /// smallSpacing is 7.5 and bigSpacing is 30.
        /// </summary>
        readonly float smallSpacing = 5.0f * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y;
        readonly float bigSpacing = 20.0f * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y;

        QuestionMarkButton hintButton;

        /// <summary>
        /// The button's green or greyed-out state and its bActive flag are reset on every update
        /// from the stored info.
        /// </summary>
        UITextButton purchaseUpgradeButton;

        TextObject resourceVaultLevelTextObj;

        TextObject resourceVaultDescriptorTextObj;
        TextObject capacityDescriptorTextObj;

        /// <summary>
        /// The four amount labels (capacity, at-risk, upgrade cost, safe) get their text rewritten
        /// on each draw from the matching lerper. The descriptor labels keep the text
        /// SetUpFromResourceInfo gives them.
        /// </summary>
        TextObject capacityTextObj;
        TextObject atRiskDescriptorTextObj;
        TextObject atRiskAmountTextObj;
        TextObject nextUpgradeDescriptorTextObj;
        TextObject upgradeCostAmountTextObj;
        TextObject upgradeCostTextObj;
        TextObject safeResourceDescriptorTextObj;
        TextObject safeResourceAmountTextObj;

        /// <summary>
        /// Panel cut from the UI sheet and drawn right after the frame, so it sits under every
        /// text.
        /// </summary>
        GameObject tintPanel;

        /// <summary>
        /// Cost strip whose DrawOrigin is its left middle, so its vLocation marks where the cost
        /// amount text begins.
        /// </summary>
        GameObject upgradeCostTextField;
        GameObject upgradeCostIcon;

        /// <summary>
        /// One lerper per shown number; the safe and current-resource pair together make the "safe
        /// / total" text. Each keeps its CurrentTransitioningValue between setups, so a later
        /// animated setup can start from the value already on screen.
        /// </summary>
        NumberLerp numberLerperForCapacityAmount;
        NumberLerp numberLerperForAtRiskAmount;
        NumberLerp numberLerperForUpgradeCostAmount;
        NumberLerp numberLerperForSafeAmount;
        NumberLerp numberLerperForCurrentResourceAmount;

        /// <summary>
        /// Builds every visual object once and sets the parts that do not depend on the resource:
        /// the title, hint button, purchase button, cost label, cost strip and tint panel. Texts
        /// tied to a resource stay empty until SetUpFromResourceInfo runs.
        /// </summary>
        public GhostBankPurchaseWindow(float _scale)
        {
            frame = new UITiledFramebox(6, 7, _scale, UITiledFramebox.STYLE.STANDARD);
            // The frame's centre starts at half the reference width and half a reference screen
            // height above the top edge, since XNA's Y grows downward.
            frame.vLocation.X = Sengine.ReferenceScreenRes.X * 0.5f;
            frame.vLocation.Y = -Sengine.ReferenceScreenRes.Y * 0.5f;

            string text = string.Empty;

            titleTextObj = new TextObject();
            // The title is twice the frame scale, multiplied by the pixel font's adjustment.
            titleTextObj.scale = frame.scale * 2.0f * FontHolder.PixelFontScaleMod;
            text = Localization.GetText(1588);
            titleTextObj.SetText(text, AssetContainer.PixelFont, true, false, false, text);
            titleTextObj.vLocation.X = frame.vLocation.X;
            // Subtracting half the total height from the frame centre puts the title on the top
            // edge; Follow repeats this on every draw.
            titleTextObj.vLocation.Y = frame.vLocation.Y - frame.GetTotalHeight() * 0.5f;
            titleTextObj.SetAllColours(ColourData.BrownTextColour);

            hintButton = new QuestionMarkButton();
            hintButton.scale = 3.0f;
            // The hint button sits 30% of the frame width right of centre, and just below the
            // title by half the title's scaled height plus 27% of its own scaled height; Follow
            // recomputes it on every draw.
            hintButton.vLocation.X = frame.vLocation.X + frame.GetTotalWidth() * 0.3f;
            hintButton.vLocation.Y = titleTextObj.vLocation.Y + 0.5f * titleTextObj.scale * titleTextObj.MeasuredStringSize.Y + 0.27f * hintButton.scale * hintButton.DrawRect.Height;

            purchaseUpgradeButton = ButtonGetter.GetPurchaseUpgradeButton();
            purchaseUpgradeButton.SetScale(_scale);

            // Initial placement near the bottom-left corner. Follow moves the button to the
            // bottom-right on the first draw, so this spot only shows through
            // PurchaseButtonPosition read before any draw.
            purchaseUpgradeButton.vLocation.X = frame.vLocation.X - frame.GetTotalWidth() * 0.5f + purchaseUpgradeButton.DrawRect.Width * purchaseUpgradeButton.scale * 0.8f;
            purchaseUpgradeButton.vLocation.Y = frame.vLocation.Y + frame.GetTotalHeight() * 0.5f - purchaseUpgradeButton.DrawRect.Height * purchaseUpgradeButton.scale * 0.7f;

            resourceVaultLevelTextObj = new TextObject();

            resourceVaultDescriptorTextObj = new TextObject();
            capacityDescriptorTextObj = new TextObject();

            capacityTextObj = new TextObject();
            atRiskDescriptorTextObj = new TextObject();
            atRiskAmountTextObj = new TextObject();
            nextUpgradeDescriptorTextObj = new TextObject();
            upgradeCostAmountTextObj = new TextObject();
            upgradeCostTextObj = new TextObject();
            safeResourceDescriptorTextObj = new TextObject();
            safeResourceAmountTextObj = new TextObject();

            upgradeCostTextField = new GameObject();
            // Source rectangle on the UI sheet; Follow uses its width and height times scale to
            // place the icon and the next-upgrade text around the strip.
            upgradeCostTextField.DrawRect = new Rectangle(100, 176, 43, 13);
            upgradeCostTextField.scale = _scale;
            upgradeCostTextField.DrawOrigin = new Vector2(0.0f, upgradeCostTextField.DrawRect.Height * 0.5f);

            upgradeCostIcon = new GameObject();
            // The icon gets its DrawRect only in SetUpFromResourceInfo, chosen by resource kind.
            upgradeCostIcon.scale = _scale;

            upgradeCostTextObj.SetAllColours(ColourData.GoldTextColour);
            upgradeCostTextObj.scale = AssetContainer.TextScaleFour;
            text = Localization.GetText(1569);
            // The cost label's text is fixed here; SetUpFromResourceInfo later changes only its
            // scale.
            upgradeCostTextObj.SetText(text, AssetContainer.PixelFont, false, true, false, text);
            upgradeCostTextObj.SetVerticalAllignment(0.5f);

            tintPanel = new GameObject();
            tintPanel.SetAllColours(1.0f, 1.0f, 1.0f);
            tintPanel.DrawRect = new Rectangle(224, 172, 160, 32);
            tintPanel.scale = _scale - 0.01f;
            // With the origin at bottom centre, the panel's vLocation marks its lower edge. Follow
            // puts that edge 38.5% of the frame height below the centre, which is 88.5% of the way
            // down from the top edge.
            tintPanel.DrawOrigin = new Vector2(tintPanel.DrawRect.Width * 0.5f, tintPanel.DrawRect.Height);

            // Lerpers start at their default values, so an animated first setup counts from
            // whatever those defaults are.
            numberLerperForCapacityAmount = new NumberLerp();
            numberLerperForAtRiskAmount = new NumberLerp();
            numberLerperForUpgradeCostAmount = new NumberLerp();
            numberLerperForSafeAmount = new NumberLerp();
            numberLerperForCurrentResourceAmount = new NumberLerp();
        }

        /// <summary>
        /// Copies one resource's vault state into the texts, colours, icon and lerpers. With
        /// _useNumberLerper true, the four amount labels count from the values already shown and
        /// flash white before fading to their colour; with false they jump straight to the new
        /// values. It must run before the purchase button reacts in UpdateGhostBankWindowFrame,
        /// which skips its check while info is null. It can be called again on the same window to
        /// refresh the display.
        /// </summary>
        public void SetUpFromResourceInfo(GhostBankResourceInfo _info, bool _useNumberLerper)
        {
            info = _info;

            string myString = string.Empty;

            resourceVaultLevelTextObj.SetAllColours(ColourData.GoldTextColour);
            resourceVaultLevelTextObj.scale = AssetContainer.TextScaleFour;
            // The level line joins the loot type name, localized text 2137 and the level number;
            // level 3 ends the string with "3".
            myString = LootTypes.GetLootTypeToString(_info.resourceKind);
            myString += Localization.GetText(2137);
            myString += info.currentLevel.ToString();
            resourceVaultLevelTextObj.SetText(myString, AssetContainer.PixelFont, true, false, false, myString);
            resourceVaultLevelTextObj.SetVerticalAllignment(0.5f);

            resourceVaultDescriptorTextObj.SetAllColours(ColourData.GreyBrownTextColour);
            resourceVaultDescriptorTextObj.scale = AssetContainer.TextBoxTextSize;
            myString = Localization.GetText(2138);
            resourceVaultDescriptorTextObj.SetText(myString, AssetContainer.PixelFont, true, false, false, myString);
            resourceVaultDescriptorTextObj.SetVerticalAllignment(0.5f);

            capacityDescriptorTextObj.SetAllColours(ColourData.GreyBrownTextColour);
            capacityDescriptorTextObj.scale = AssetContainer.TextBoxTextSize;
            myString = Localization.GetText(2139);
            capacityDescriptorTextObj.SetText(myString, AssetContainer.PixelFont, true, false, false, myString);
            capacityDescriptorTextObj.SetVerticalAllignment(0.5f);

            capacityTextObj.scale = AssetContainer.TextBoxTextSize;

            if (_useNumberLerper)
            {
                // Animated path: save the number on screen, set up the new target, then put the
                // saved number back as the current value, so the count runs from the old figure to
                // the new one instead of snapping. The same four steps are repeated for every
                // lerper below.
                int currentNumber = (int)numberLerperForCapacityAmount.CurrentTransitioningValue;
                numberLerperForCapacityAmount.SetBasicNumberAndTarget(info.currentCapacity, 0.5f);
                numberLerperForCapacityAmount.CurrentTransitioningValue = currentNumber;
                numberLerperForCapacityAmount.SetNewValue(info.currentCapacity);

                capacityTextObj.SetAllColours(1.0f, 1.0f, 1.0f);
                // The label turns white, and SetColours moves it toward gold as UpdateColours runs
                // in UpdateGhostBankWindowFrame. The float argument is 0.5 here and differs per
                // label: 1.0, 2.0 and 1.5 further down.
                capacityTextObj.SetColours(false, 0.5f, 1.0f, 1.0f, 1.0f, ColourData.GoldTextColour.X, ColourData.GoldTextColour.Y, ColourData.GoldTextColour.Z);
            }
            else
            {
                // Snap path: current and target both become the new capacity, so Follow shows the
                // final number at once; the text written here is replaced by the same value on the
                // next draw.
                numberLerperForCapacityAmount.SetBasicNumberAndTarget(info.currentCapacity, 0.5f);
                numberLerperForCapacityAmount.CurrentTransitioningValue = info.currentCapacity;
                numberLerperForCapacityAmount.SetNewValue(info.currentCapacity);

                myString = info.currentCapacity.ToString();
                capacityTextObj.SetText(myString, AssetContainer.PixelFont, true, false, false, myString);
                capacityTextObj.SetVerticalAllignment(0.5f);
                capacityTextObj.SetAllColours(ColourData.GoldTextColour);
            }

            atRiskDescriptorTextObj.SetAllColours(ColourData.GreyBrownTextColour);
            atRiskDescriptorTextObj.scale = AssetContainer.TextBoxTextSize;

            atRiskAmountTextObj.scale = AssetContainer.TextBoxTextSize;

            myString = LootTypes.GetLootTypeToString(_info.resourceKind);
            // isSafe chooses green and text 2131, or red and text 2132, for the at-risk descriptor
            // and amount.
            if (info.isSafe)
            {
                if (_useNumberLerper)
                {
                    atRiskAmountTextObj.SetAllColours(1.0f, 1.0f, 1.0f);
                    atRiskAmountTextObj.SetColours(false, 0.5f, 1.0f, 1.0f, 1.0f, ColourData.MainGreen.X, ColourData.MainGreen.Y, ColourData.MainGreen.Z);
                }
                else
                {
                    atRiskAmountTextObj.SetAllColours(ColourData.MainGreen);
                }
                myString += Localization.GetText(2131) + ":";
            }
            else
            {
                if (_useNumberLerper)
                {
                    atRiskAmountTextObj.SetAllColours(1.0f, 1.0f, 1.0f);
                    atRiskAmountTextObj.SetColours(false, 1.0f, 1.0f, 1.0f, 1.0f, ColourData.MainRed.X, ColourData.MainRed.Y, ColourData.MainRed.Z);
                }
                else
                {
                    atRiskAmountTextObj.SetAllColours(ColourData.MainRed);
                }
                myString += Localization.GetText(2132) + ": ";
            }

            atRiskDescriptorTextObj.SetText(myString, AssetContainer.PixelFont, true, false, false, myString);
            atRiskDescriptorTextObj.SetVerticalAllignment(0.5f);

            // Splits the stored count into safe and at-risk figures. When isSafe, the whole count
            // is safe, and at-risk stays 0 unless the count exceeds amountSafeOrRisky, in which
            // case it is also the whole count. Otherwise amountSafeOrRisky is at risk and only the
            // excess is safe: a count of 350 with 200 gives 200 at risk and 150 safe, and safe
            // stays 0 when the count is not above it.
            int numberAtRisk = 0;
            int numberSafe = 0;
            if (info.isSafe)
            {
                numberSafe = info.currentResourceCount;
                if (info.currentResourceCount > info.amountSafeOrRisky)
                {
                    numberAtRisk = info.currentResourceCount;
                }
            }
            else
            {
                numberAtRisk = info.amountSafeOrRisky;
                if (info.currentResourceCount > info.amountSafeOrRisky)
                {
                    numberSafe = info.currentResourceCount - info.amountSafeOrRisky;
                }
            }

            if (_useNumberLerper)
            {
                int currentNumber = (int)numberLerperForAtRiskAmount.CurrentTransitioningValue;
                numberLerperForAtRiskAmount.SetBasicNumberAndTarget(numberAtRisk, 0.5f);
                numberLerperForAtRiskAmount.CurrentTransitioningValue = currentNumber;
                numberLerperForAtRiskAmount.SetNewValue(numberAtRisk);
            }
            else
            {
                numberLerperForAtRiskAmount.SetBasicNumberAndTarget(numberAtRisk, 0.5f);
                numberLerperForAtRiskAmount.CurrentTransitioningValue = info.amountSafeOrRisky;
                numberLerperForAtRiskAmount.SetNewValue(numberAtRisk);

                myString = info.amountSafeOrRisky.ToString();
                atRiskAmountTextObj.SetText(myString, AssetContainer.PixelFont, true, false, false, myString);
                atRiskAmountTextObj.SetVerticalAllignment(0.5f);
            }

            upgradeCostAmountTextObj.scale = AssetContainer.TextBoxTextSize;

            if (_useNumberLerper)
            {
                int currentNumber = (int)numberLerperForUpgradeCostAmount.CurrentTransitioningValue;
                numberLerperForUpgradeCostAmount.SetBasicNumberAndTarget(info.upgradeCost, 0.5f);
                numberLerperForUpgradeCostAmount.CurrentTransitioningValue = currentNumber;
                numberLerperForUpgradeCostAmount.SetNewValue(info.upgradeCost);

                upgradeCostAmountTextObj.SetAllColours(1.0f, 1.0f, 1.0f);
                upgradeCostAmountTextObj.SetColours(false, 2.0f, 1.0f, 1.0f, 1.0f, ColourData.GoldTextColour.X, ColourData.GoldTextColour.Y, ColourData.GoldTextColour.Z);
            }
            else
            {
                numberLerperForUpgradeCostAmount.SetBasicNumberAndTarget(info.upgradeCost, 0.5f);
                numberLerperForUpgradeCostAmount.CurrentTransitioningValue = info.upgradeCost;
                numberLerperForUpgradeCostAmount.SetNewValue(info.upgradeCost);

                myString = info.upgradeCost.ToString();
                upgradeCostAmountTextObj.SetText(myString, AssetContainer.PixelFont, false, false, false, myString);
                upgradeCostAmountTextObj.SetVerticalAllignment(0.5f);
                upgradeCostAmountTextObj.SetAllColours(ColourData.GoldTextColour);
            }

            // The cost icon follows the resource kind. For a kind not listed here, DrawRect keeps
            // whatever it already had, from an earlier setup or its default.
            if (LootType.Gold == info.resourceKind)
            {
                upgradeCostIcon.DrawRect = IconData.GetRectange(IconData.SPRITE.COINS);
            }
            else if (info.resourceKind == LootType.Wood)
            {
                upgradeCostIcon.DrawRect = IconData.GetRectange(IconData.SPRITE.WOOD_SMALL);
            }
            else if (LootType.Cloth == info.resourceKind)
            {
                upgradeCostIcon.DrawRect = IconData.GetRectange(IconData.SPRITE.CLOTH_SMALL);
            }
            else if (LootType.Nails == info.resourceKind)
            {
                upgradeCostIcon.DrawRect = IconData.GetRectange(IconData.SPRITE.NAIL_SMALL);
            }
            else if (LootType.Rope == info.resourceKind)
            {
                upgradeCostIcon.DrawRect = IconData.GetRectange(IconData.SPRITE.ROPE_SMALL);
            }

            upgradeCostIcon.SetDrawOriginToCentre();

            nextUpgradeDescriptorTextObj.scale = AssetContainer.TextBoxTextSize;
            nextUpgradeDescriptorTextObj.SetAllColours(ColourData.GreyBrownTextColour);
            // Reads as text 2140, a plus sign, the increment, then text 2141; an increment of 50
            // puts "+50" between the two localized parts.
            myString = Localization.GetText(2140) + "+" + info.nextLevelCapacityIncrement.ToString() + Localization.GetText(2141);
            nextUpgradeDescriptorTextObj.SetText(myString, AssetContainer.PixelFont, false, true, false, myString);
            nextUpgradeDescriptorTextObj.SetVerticalAllignment(0.5f);

            myString = LootTypes.GetLootTypeToString(_info.resourceKind);
            myString = myString + Localization.GetText(2131) + ":";
            safeResourceDescriptorTextObj.SetAllColours(ColourData.GreyBrownTextColour);
            safeResourceDescriptorTextObj.SetText(myString, AssetContainer.PixelFont, true, false, false, myString);
            safeResourceDescriptorTextObj.SetVerticalAllignment(0.5f);

            // Initial "safe / total" string, such as "150 / 350"; Follow rebuilds it on every draw
            // from the two lerpers.
            myString = numberSafe.ToString();
            myString += " / ";
            myString += _info.currentResourceCount.ToString();
            safeResourceAmountTextObj.SetAllColours(ColourData.MainGreen);

            if (_useNumberLerper)
            {
                int currentNumber = (int)numberLerperForSafeAmount.CurrentTransitioningValue;
                numberLerperForSafeAmount.SetBasicNumberAndTarget(numberSafe, 0.5f);
                numberLerperForSafeAmount.CurrentTransitioningValue = currentNumber;
                numberLerperForSafeAmount.SetNewValue(numberSafe);

                // The second lerper of the pair carries the total, so both sides of the slash
                // count independently.
                currentNumber = (int)numberLerperForCurrentResourceAmount.CurrentTransitioningValue;
                numberLerperForCurrentResourceAmount.SetBasicNumberAndTarget(info.currentResourceCount, 0.5f);
                numberLerperForCurrentResourceAmount.CurrentTransitioningValue = currentNumber;
                numberLerperForCurrentResourceAmount.SetNewValue(info.currentResourceCount);

                safeResourceAmountTextObj.SetAllColours(1.0f, 1.0f, 1.0f);
                safeResourceAmountTextObj.SetColours(false, 1.5f, 1.0f, 1.0f, 1.0f, ColourData.MainGreen.X, ColourData.MainGreen.Y, ColourData.MainGreen.Z);
            }
            else
            {
                numberLerperForSafeAmount.SetBasicNumberAndTarget(numberSafe, 0.5f);
                numberLerperForSafeAmount.CurrentTransitioningValue = numberSafe;
                numberLerperForSafeAmount.SetNewValue(numberSafe);

                numberLerperForCurrentResourceAmount.SetBasicNumberAndTarget(info.currentResourceCount, 0.5f);
                numberLerperForCurrentResourceAmount.CurrentTransitioningValue = info.currentResourceCount;
                numberLerperForCurrentResourceAmount.SetNewValue(info.currentResourceCount);
            }

            safeResourceAmountTextObj.SetText(myString, AssetContainer.PixelFont, true, false, false, myString);
            safeResourceAmountTextObj.SetVerticalAllignment(0.5f);


            // Final scales: every resource text becomes TextScaleFour, replacing the
            // TextBoxTextSize values set above. Follow's row spacing uses these final scales
            // through MeasuredStringSize. The cost label, first scaled in the constructor, is
            // rescaled here too.
            resourceVaultLevelTextObj.scale = AssetContainer.TextScaleFour;
            resourceVaultDescriptorTextObj.scale = AssetContainer.TextScaleFour;
            capacityDescriptorTextObj.scale = AssetContainer.TextScaleFour;
            capacityTextObj.scale = AssetContainer.TextScaleFour;
            atRiskDescriptorTextObj.scale = AssetContainer.TextScaleFour;
            atRiskAmountTextObj.scale = AssetContainer.TextScaleFour;
            nextUpgradeDescriptorTextObj.scale = AssetContainer.TextScaleFour;
            upgradeCostAmountTextObj.scale = AssetContainer.TextScaleFour;
            upgradeCostTextObj.scale = AssetContainer.TextScaleFour;
            safeResourceDescriptorTextObj.scale = AssetContainer.TextScaleFour;
            safeResourceAmountTextObj.scale = AssetContainer.TextScaleFour;

            // This multiplication depends on the reset just above. Without that reset, each
            // repeated setup would shrink the texts further.
            resourceVaultLevelTextObj.scale *= Sengine.ScreenRationReductionMultiplier.Y;
            resourceVaultDescriptorTextObj.scale *= Sengine.ScreenRationReductionMultiplier.Y;
            capacityDescriptorTextObj.scale *= Sengine.ScreenRationReductionMultiplier.Y;
            capacityTextObj.scale *= Sengine.ScreenRationReductionMultiplier.Y;
            atRiskDescriptorTextObj.scale *= Sengine.ScreenRationReductionMultiplier.Y;
            atRiskAmountTextObj.scale *= Sengine.ScreenRationReductionMultiplier.Y;
            nextUpgradeDescriptorTextObj.scale *= Sengine.ScreenRationReductionMultiplier.Y;
            upgradeCostAmountTextObj.scale *= Sengine.ScreenRationReductionMultiplier.Y;
            upgradeCostTextObj.scale *= Sengine.ScreenRationReductionMultiplier.Y;
            safeResourceDescriptorTextObj.scale *= Sengine.ScreenRationReductionMultiplier.Y;
            safeResourceAmountTextObj.scale *= Sengine.ScreenRationReductionMultiplier.Y;
        }

        /// <summary>
        /// Refreshes the numeric texts and lays out every child relative to the frame. It runs at
        /// the start of each draw, so texts track the lerpers and positions track the frame, using
        /// the scales set in SetUpFromResourceInfo.
        /// </summary>
        void Follow()
        {
            string myString = string.Empty;

            // Lerped values are truncated to int for display, so 149.8 shows as 149.
            myString = ((int)numberLerperForCapacityAmount.CurrentTransitioningValue).ToString();
            capacityTextObj.SetText(myString, AssetContainer.PixelFont, true, false, false, myString);
            capacityTextObj.SetVerticalAllignment(0.5f);

            myString = ((int)numberLerperForAtRiskAmount.CurrentTransitioningValue).ToString();
            atRiskAmountTextObj.SetText(myString, AssetContainer.PixelFont, true, false, false, myString);
            atRiskAmountTextObj.SetVerticalAllignment(0.5f);

            myString = ((int)numberLerperForUpgradeCostAmount.CurrentTransitioningValue).ToString();
            upgradeCostAmountTextObj.SetText(myString, AssetContainer.PixelFont, false, false, false, myString);
            upgradeCostAmountTextObj.SetVerticalAllignment(0.5f);

            myString = ((int)numberLerperForSafeAmount.CurrentTransitioningValue).ToString();
            myString += " / ";
            myString += ((int)numberLerperForCurrentResourceAmount.CurrentTransitioningValue).ToString();
            safeResourceAmountTextObj.SetText(myString, AssetContainer.PixelFont, true, false, false, myString);
            safeResourceAmountTextObj.SetVerticalAllignment(0.5f);

            titleTextObj.vLocation.X = frame.vLocation.X;
            titleTextObj.vLocation.Y = frame.vLocation.Y - frame.GetTotalHeight() * 0.5f;

            hintButton.vLocation.X = frame.vLocation.X + frame.GetTotalWidth() * 0.3f;
            hintButton.vLocation.Y = titleTextObj.vLocation.Y + 0.5f * hintButton.scale * titleTextObj.MeasuredStringSize.Y + 0.27f * hintButton.scale * hintButton.DrawRect.Height;

            resourceVaultLevelTextObj.vLocation.X = frame.vLocation.X;
            resourceVaultLevelTextObj.vLocation.Y = titleTextObj.vLocation.Y + frame.GetTotalHeight() * 0.12f;

            resourceVaultDescriptorTextObj.vLocation.X = frame.vLocation.X;
            resourceVaultDescriptorTextObj.vLocation.Y = resourceVaultLevelTextObj.vLocation.Y + resourceVaultLevelTextObj.MeasuredStringSize.Y * resourceVaultLevelTextObj.scale + smallSpacing;

            capacityDescriptorTextObj.vLocation.X = frame.vLocation.X;
            capacityDescriptorTextObj.vLocation.Y = resourceVaultDescriptorTextObj.vLocation.Y + resourceVaultDescriptorTextObj.MeasuredStringSize.Y * resourceVaultDescriptorTextObj.scale + bigSpacing;

            capacityTextObj.vLocation.X = frame.vLocation.X;
            capacityTextObj.vLocation.Y = capacityDescriptorTextObj.vLocation.Y + capacityDescriptorTextObj.MeasuredStringSize.Y * capacityDescriptorTextObj.scale + smallSpacing;

            safeResourceDescriptorTextObj.vLocation.X = frame.vLocation.X;
            safeResourceDescriptorTextObj.vLocation.Y = capacityTextObj.vLocation.Y + capacityTextObj.MeasuredStringSize.Y * capacityTextObj.scale + bigSpacing;

            safeResourceAmountTextObj.vLocation.X = frame.vLocation.X;
            safeResourceAmountTextObj.vLocation.Y = safeResourceDescriptorTextObj.vLocation.Y + safeResourceDescriptorTextObj.MeasuredStringSize.Y * safeResourceDescriptorTextObj.scale + smallSpacing;

            atRiskDescriptorTextObj.vLocation.X = frame.vLocation.X;
            atRiskDescriptorTextObj.vLocation.Y = safeResourceAmountTextObj.vLocation.Y + safeResourceAmountTextObj.MeasuredStringSize.Y * safeResourceAmountTextObj.scale + bigSpacing;

            atRiskAmountTextObj.vLocation.X = frame.vLocation.X;
            atRiskAmountTextObj.vLocation.Y = atRiskDescriptorTextObj.vLocation.Y + atRiskDescriptorTextObj.MeasuredStringSize.Y * atRiskDescriptorTextObj.scale + smallSpacing;

            // The button centre sits 0.8 of its scaled width in from the right edge, and 0.7 of
            // its scaled height times the upward screen ratio up from the bottom edge.
            purchaseUpgradeButton.vLocation.X = frame.vLocation.X + frame.GetTotalWidth() * 0.5f - purchaseUpgradeButton.DrawRect.Width * purchaseUpgradeButton.scale * 0.8f;
            purchaseUpgradeButton.vLocation.Y = frame.vLocation.Y + frame.GetTotalHeight() * 0.5f - purchaseUpgradeButton.DrawRect.Height * purchaseUpgradeButton.scale * 0.7f * Sengine.ScreenRatioUpwardsMultiplier.Y;

            upgradeCostTextField.vLocation.X = purchaseUpgradeButton.vLocation.X - purchaseUpgradeButton.DrawRect.Width * purchaseUpgradeButton.scale * 0.5f;
            // The cost strip starts half a scaled button width left of the button's vLocation and
            // 70 units above it.
            upgradeCostTextField.vLocation.Y = purchaseUpgradeButton.vLocation.Y - 70.0f;

            upgradeCostAmountTextObj.vLocation.X = upgradeCostTextField.vLocation.X + smallSpacing;
            upgradeCostAmountTextObj.vLocation.Y = upgradeCostTextField.vLocation.Y;

            // The icon's centre lands one scaled icon width past the strip's right end; the
            // next-upgrade text then starts at the icon's right edge.
            upgradeCostIcon.vLocation.X = upgradeCostTextField.vLocation.X + upgradeCostTextField.DrawRect.Width * upgradeCostTextField.scale + upgradeCostIcon.DrawRect.Width * upgradeCostIcon.scale;
            upgradeCostIcon.vLocation.Y = upgradeCostTextField.vLocation.Y;

            // The cost label is anchored smallSpacing left of the strip start, and the amount text
            // smallSpacing right of it.
            upgradeCostTextObj.vLocation.X = upgradeCostTextField.vLocation.X - smallSpacing;
            upgradeCostTextObj.vLocation.Y = upgradeCostTextField.vLocation.Y;

            nextUpgradeDescriptorTextObj.vLocation.X = upgradeCostIcon.vLocation.X + upgradeCostIcon.DrawRect.Width * upgradeCostIcon.scale * 0.5f;
            // The next-upgrade line sits one scaled strip height plus smallSpacing above the
            // strip's centre line.
            nextUpgradeDescriptorTextObj.vLocation.Y = upgradeCostTextField.vLocation.Y - upgradeCostTextField.DrawRect.Height * upgradeCostTextField.scale - smallSpacing;

            tintPanel.vLocation.X = frame.vLocation.X;
            tintPanel.vLocation.Y = frame.vLocation.Y + frame.GetTotalHeight() * 0.385f;
        }

        /// <summary>
        /// Advances all five lerpers and the four fading amount colours by the frame time, then
        /// reports whether the hint or purchase button was tapped this frame. The purchase check
        /// reads the info from the last setup, not the player's live resources. The window
        /// therefore needs a new SetUpFromResourceInfo after the amount changes.
        /// </summary>
        public void UpdateGhostBankWindowFrame(float _deltaTime, Player _player, 
            out bool _tappedHintButton, out bool _tappedPurchase)
        {
            numberLerperForCapacityAmount.UpdateNumberLerp(_deltaTime);
            numberLerperForAtRiskAmount.UpdateNumberLerp(_deltaTime);
            numberLerperForUpgradeCostAmount.UpdateNumberLerp(_deltaTime);
            numberLerperForSafeAmount.UpdateNumberLerp(_deltaTime);
            numberLerperForCurrentResourceAmount.UpdateNumberLerp(_deltaTime);

            capacityTextObj.UpdateColours(_deltaTime);
            atRiskAmountTextObj.UpdateColours(_deltaTime);
            upgradeCostAmountTextObj.UpdateColours(_deltaTime);
            safeResourceAmountTextObj.UpdateColours(_deltaTime);

            _tappedHintButton = hintButton.UpdateQuestionMarkButton(_player, Vector2.Zero);

            _tappedPurchase = false;

            // Before the first setup, the purchase button is left untouched and _tappedPurchase
            // stays false.
            if (info != null)
            {
                // The button is affordable once the stored count reaches the cost: 150 against 150
                // enables the green button, while 120 against 150 greys it out and never reports a
                // tap.
                if (info.currentResourceCount >= info.upgradeCost)
                {
                    purchaseUpgradeButton.SetToGreen(true);
                    purchaseUpgradeButton.bActive = true;
                    _tappedPurchase = purchaseUpgradeButton.IsClicked(_player.player.touchinput, Vector2.Zero, 0.0f, 0.0f, false);
                }
                else
                {
                    purchaseUpgradeButton.SetToGreyedOut();
                    purchaseUpgradeButton.bActive = false;
                }
            }
        }

        public void DrawGhostBankWindowFrame(Microsoft.Xna.Framework.Graphics.SpriteBatch _targetSpriteBatch, Vector2 _offset)
        {
            // Follow runs before anything is drawn, so numbers and positions match this frame's
            // lerper values and frame location; without it, stale numbers would be drawn at old
            // positions.
            Follow();

            frame.DrawFramebox(_targetSpriteBatch, _offset);

            // Calls go to the sprite batch in stacking order: frame, tint panel, then texts. The
            // cost strip is submitted before the cost label and amount that sit on it, and the
            // button goes last.
            tintPanel.Draw(_targetSpriteBatch, AssetContainer.UISheet, _offset);

            titleTextObj.DrawText(AssetContainer.PixelFont, _targetSpriteBatch, _offset, false);
            hintButton.DrawQuestionMarkButton(_targetSpriteBatch, _offset);

            resourceVaultLevelTextObj.DrawText(AssetContainer.PixelFont, _targetSpriteBatch, _offset, false);
            resourceVaultDescriptorTextObj.DrawText(AssetContainer.PixelFont, _targetSpriteBatch, _offset, false);
            capacityDescriptorTextObj.DrawText(AssetContainer.PixelFont, _targetSpriteBatch, _offset, false);
            capacityTextObj.DrawText(AssetContainer.PixelFont, _targetSpriteBatch, _offset, false);
            atRiskDescriptorTextObj.DrawText(AssetContainer.PixelFont, _targetSpriteBatch, _offset, false);
            atRiskAmountTextObj.DrawText(AssetContainer.PixelFont, _targetSpriteBatch, _offset, false);
            safeResourceDescriptorTextObj.DrawText(AssetContainer.PixelFont, _targetSpriteBatch, _offset, false);
            safeResourceAmountTextObj.DrawText(AssetContainer.PixelFont, _targetSpriteBatch, _offset, false);

            nextUpgradeDescriptorTextObj.DrawText(AssetContainer.PixelFont, _targetSpriteBatch, _offset, false);

            upgradeCostTextField.Draw(_targetSpriteBatch, AssetContainer.UISheet, _offset);
            upgradeCostIcon.Draw(_targetSpriteBatch, AssetContainer.UISheet, _offset);

            upgradeCostTextObj.DrawText(AssetContainer.PixelFont, _targetSpriteBatch, _offset, false);
            upgradeCostAmountTextObj.DrawText(AssetContainer.PixelFont, _targetSpriteBatch, _offset, false);

            purchaseUpgradeButton.DrawButton(_targetSpriteBatch, _offset, 1.0f);
        }
    }
}
