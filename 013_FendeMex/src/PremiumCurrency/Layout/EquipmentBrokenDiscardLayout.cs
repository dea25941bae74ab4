/*
 * Shows a broken weapon at zero durability out of its full battle count, with a fixed explanatory
 * text and Back and Yes buttons. The constructor computes the repair cost of
 * LayoutSharedData.weaponRef and writes the gold and hacksilver amounts back into
 * LayoutSharedData. ConfirmationLayout later reads hacksilverToSpend from there. For this reason
 * LayoutSharedData.weaponRef must be set before this layout is created. UpdateButtons maps taps to
 * BACK or SPECIAL_ACTION, and Draw layers the frame, the weapon panel, the counter, the text and
 * the buttons.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.GenericUI;
using FendeMex.Utility;
using FendeMex.Weapons;
using FendeMex.TownMenu.Recruitment.CurrentWeapons;

namespace FendeMex.PremiumCurrency.Layout
{
    class EquipmentBrokenDiscardLayout : BaseLayout
    {
        const float DESCRIPTION_OFFSET_X = 200;
        const float DESCRIPTION_OFFSET_Y = 70;

        int WeaponID = 0;

        int weaponDurability = 0;
        int totalDurability = 0;

        equipment.WeaponPanel weaponPanel;

        UILabelAndCounter durabilityCount = null;

        UIButton backButton = null;
        UIButton yesButton = null;

        Strings.FrameSpecialStringPlacementManager descriptionObj;

        public EquipmentBrokenDiscardLayout(int _weaponSlotIndex, Player player)
        {
            WeaponID = _weaponSlotIndex;
            frameBox = new UITiledFramebox(6, 4, TownMenu.SceneData.PixelScale, UITiledFramebox.STYLE.STANDARD);
            frameBox.vLocation = CommonData.FrameboxInitialPosTopOfScreen;
            initialYValue = frameBox.vLocation.Y;

            frameBox.title = "EQUIPMENT INFO";
            WeaponData.GetWeaponRepairCost(LayoutSharedData.weaponRef, out LayoutSharedData.goldToSpend, out LayoutSharedData.hacksilverToSpend);
            weaponPanel = new PremiumCurrency.Layout.equipment.WeaponPanel();
            // Panel X is relative to the framebox centre: half the box width to the left, then 60
            // units back in, which places it near the left edge.
            weaponPanel.vLocation.X = -(float)frameBox.GetTotalWidth() / 2.0f + 60.0f;
            weaponPanel.vLocation.Y = -110 * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y;
            weaponPanel.SetWeapon(LayoutSharedData.weaponRef, WeaponIconStatus.Broken);

            // For a broken weapon the counter always starts at zero, measured against the number
            // of battles a weapon of this kind survives.
            weaponDurability = 0;
            totalDurability = WeaponData.GetNumberOfBattlesThisWeaponSurvivesFor(LayoutSharedData.weaponRef);

            durabilityCount = new UILabelAndCounter("Durability");
            durabilityCount.vLocation.X = -25.0f;
            durabilityCount.vLocation.Y = -100 * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y;

            durabilityCount.currentCount = weaponDurability;
            durabilityCount.totalCount = totalDurability;


            // The fixed discard text is split into orange, left-aligned lines. The placement
            // manager offsets them within this layout's frame by DESCRIPTION_OFFSET_Y and
            // DESCRIPTION_OFFSET_X, passed in that order.
            List<SpecialString> descriptionCutIntoLines = Strings.SpecialStringUtil.ConvertNormalStringsToSpecialStrings(Strings.StringData.EQUIPMENT_DISCARD_BROKEN, CommonData.FrameTextOrangeColor, "left");

            descriptionObj = new Strings.FrameSpecialStringPlacementManager(descriptionCutIntoLines, this, Strings.FrameSpecialStringPlacementManager.ALIGNMENT.LEFT, DESCRIPTION_OFFSET_Y, DESCRIPTION_OFFSET_X);

            // BACK_AND_YES yields Back at index 0 and Yes at index 1.
            buttons = ButtonManager.CreateButtons(BUTTON_LAYOUT.BACK_AND_YES);
            backButton = buttons[0];
            yesButton = buttons[1];
        }

        public override BUTTON_RESULT UpdateButtons(float DeltaTime, Player player)
        {
            weaponPanel.UpdateWeaponPanel(DeltaTime);


            SEngine.Input.TouchInput touchInput = player.player.touchinput;

            // Unlike the confirmation dialog, nothing checks lerpComplete here, so taps count
            // while the box is still moving. Back is tested first and wins over Yes.
            if (backButton.IsClicked(touchInput, Vector2.Zero))
            {
                return BUTTON_RESULT.BACK;
            }
            else
            {
                if (yesButton.IsClicked(touchInput, Vector2.Zero))
                {
                    return BUTTON_RESULT.SPECIAL_ACTION;
                }
            }
            
            return BUTTON_RESULT.NONE;
        }

        public override void Draw(SpriteBatch pointspritebatch)
        {
            frameBox.DrawFramebox(pointspritebatch, Vector2.Zero);
            // The panel and the counter are drawn relative to the framebox's current location, so
            // they follow it as it slides.
            weaponPanel.DrawWeaponPanel(pointspritebatch, frameBox.vLocation);
            if (durabilityCount != null)
            {
                durabilityCount.DrawIconAndCounter(pointspritebatch, frameBox.vLocation);
            }
            descriptionObj.DrawStrings(pointspritebatch);
            ButtonManager.Draw(frameBox, pointspritebatch, BUTTON_LAYOUT.BACK_AND_YES, buttons);
        }
    }
}
