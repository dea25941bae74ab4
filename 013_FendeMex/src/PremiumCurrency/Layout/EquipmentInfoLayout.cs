/*
 * Shows details for one weapon type, chosen by an index that also indexes the player's weapon
 * inventory status; every inventory access is guarded by WeaponID > -1. From the reserve count,
 * the in-use flag and the upgrade level, the constructor decides whether forging and selling are
 * offered, picks a matching button layout and builds the description. UpdateButtons returns BACK
 * or GO_TO_FORGE_WEAPON, or handles a sale itself: it sells the spare copies, rolls a random
 * resource or gold reward and runs a gacha reveal inside this layout until the reveal reports it
 * is done. Draw renders the reveal on top.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.GenericUI;
using FendeMex.Weapons;
using FendeMex.Gashapon;
using BlackHandGachaGenerator = FendeMex.Gashapon.BlackHandGachaGenerator;
using FendeMex.Gashapon.BlackHandGachaGenerator;
using FendeMex.Gashapon.GachaRevealScreen;
using FendeMex.LootUsage;
using FendeMex.Icons;

namespace FendeMex.PremiumCurrency.Layout
{
    class EquipmentInfoLayout : BaseLayout
    {
        const float DESCRIPTION_OFFSET_X = 200;
        const float DESCRIPTION_OFFSET_Y = 30;

        int WeaponID = 0;

        equipment.WeaponPanel weaponPanel;
        Strings.FrameSpecialStringPlacementManager descriptionObj;

        UIButton backButton = null;
        UIButton forgeButton = null;
        UIButton SellButton = null;
        BUTTON_LAYOUT buttonLayout;

        bool UsingSell;
        /// <summary>
        /// Holds the number of copies that can be sold. It is computed once in the constructor and
        /// used later for the reward, so it reflects the inventory at construction time.
        /// </summary>
        int ExtrasToSell;

        /// <summary>
        /// While this is true, UpdateButtons skips the layout's own buttons and only drives the
        /// reveal screen.
        /// </summary>
        bool ShowingGacha;
        GachaRevealManager gacharevealscreen;


        public EquipmentInfoLayout(int _weaponSlotIndex, Player player)
        {
            WeaponID = _weaponSlotIndex;
            UsingSell = false;

            if (WeaponID > -1)
            {
                // Spare copies are the reserve count, minus one when the weapon is not in use. For
                // example, 3 in reserve and unused gives 2; 1 in reserve and unused gives 0, so no
                // sell; 1 in reserve and in use gives 1.
                if (player.inventory.weaponsInventory.WeaponInventoryStatus[WeaponID].NumberHeldInReserve > 0)
                {
                    ExtrasToSell = player.inventory.weaponsInventory.WeaponInventoryStatus[WeaponID].NumberHeldInReserve;
                    if (!player.inventory.weaponsInventory.WeaponInventoryStatus[WeaponID].IsCurrentlyInUse)
                    {
                        ExtrasToSell--;
                    }
                    if (ExtrasToSell > 0)
                    {
                        UsingSell = true;
                    }
                }
            }

            frameBox = new UITiledFramebox(6, 4, TownMenu.SceneData.PixelScale, UITiledFramebox.STYLE.STANDARD);
            frameBox.vLocation = CommonData.FrameboxInitialPosTopOfScreen;
            initialYValue = frameBox.vLocation.Y;
            frameBox.title = SEngine.Localization.Localization.GetText(1382);

            weaponPanel = new PremiumCurrency.Layout.equipment.WeaponPanel();
            weaponPanel.vLocation.X = -(float)frameBox.GetTotalWidth() / 2.0f + 60.0f;
            weaponPanel.vLocation.Y = -110 * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y;
            weaponPanel.SetWeapon((Weapon)WeaponID, TownMenu.Recruitment.CurrentWeapons.WeaponIconStatus.Normal);


            List<string> descriptionCutIntoLines = new List<string>();
            WeaponDescriptions.GetWeaponDescription((Weapon)WeaponID, ref descriptionCutIntoLines);
            if (WeaponID > -1)
                WeaponDescriptions.AddStatsToDescription((Weapon)WeaponID, ref descriptionCutIntoLines, player);


            bool VisibleForgeButton = false;

            // Forging needs the weapon to be below the maximum upgrade level and either more than
            // one copy in reserve, or at least one copy while it is in use. This treats an in-use
            // weapon the same way the sell rule above does.
            if ((WeaponID > -1) &&
                (player.inventory.weaponsInventory.WeaponInventoryStatus[WeaponID].NumberHeldInReserve > 1) &&
                (player.inventory.weaponsInventory.WeaponInventoryStatus[WeaponID].CurrentUpgradeLevel < WeaponData.MaxNumberOfLevelsForWeaponUpgrades))
            {
                VisibleForgeButton = true;
            }
            else if ((WeaponID > -1) &&
                (player.inventory.weaponsInventory.WeaponInventoryStatus[WeaponID].NumberHeldInReserve > 0) &&
                (player.inventory.weaponsInventory.WeaponInventoryStatus[WeaponID].CurrentUpgradeLevel < WeaponData.MaxNumberOfLevelsForWeaponUpgrades) &&
                (player.inventory.weaponsInventory.WeaponInventoryStatus[WeaponID].IsCurrentlyInUse))
            {
                VisibleForgeButton = true;
            }


            if (VisibleForgeButton)
            {
                buttonLayout = BUTTON_LAYOUT.BACK_AND_MERGE;
            }
            else
            {
                buttonLayout = BUTTON_LAYOUT.SINGLE_BACK_BUTTON;
                // A reserve count of -1 marks the weapon as not obtained: the panel is locked and
                // the description is replaced by a single localized line.
                if ((WeaponID > -1) && (player.inventory.weaponsInventory.WeaponInventoryStatus[WeaponID].NumberHeldInReserve == -1))
                {
                    // Not Obtained.
                    weaponPanel.SetToLocked();
                    descriptionCutIntoLines = new List<string>();
                    descriptionCutIntoLines.Add(SEngine.Localization.Localization.GetText(1387));
                }
            }

            // Sell is added on top of whichever layout was chosen, which gives four possible
            // layouts in all.
            if (UsingSell)
            {
                if (buttonLayout == BUTTON_LAYOUT.BACK_AND_MERGE)
                {
                    buttonLayout = BUTTON_LAYOUT.BACK_AND_MERGE_AND_SELL;
                }
                else
                {
                    buttonLayout = BUTTON_LAYOUT.BACK_AND_SELL;
                }
            }

            buttons = ButtonManager.CreateButtons(buttonLayout);
            backButton = buttons[0];

            // Button order depends on the layout. With all three buttons, Sell is index 1 and
            // Forge is index 2. With Back and Sell, Sell is index 1. Otherwise index 1, if it
            // exists, is Forge.
            if (buttonLayout == BUTTON_LAYOUT.BACK_AND_MERGE_AND_SELL)
            {
                SellButton = buttons[1];
                forgeButton = buttons[2];
            }
            else
            if (buttonLayout == BUTTON_LAYOUT.BACK_AND_SELL)
            {
                SellButton = buttons[1];
            }
            else
            {
                if (buttons.Count() > 1)
                {
                    forgeButton = buttons[1];
                }
            }

            if (UsingSell)
            {
                descriptionCutIntoLines.Add(SEngine.Localization.Localization.GetText(1388));
            }

            // The lines are copied into an array because the placement manager is given an array
            // here; the sell note added above ends up as the last line.
            string[] dsarr = new string[descriptionCutIntoLines.Count];

            for (int i = 0; i < descriptionCutIntoLines.Count; i++)
                dsarr[i] = descriptionCutIntoLines[i];

            descriptionObj = new Strings.FrameSpecialStringPlacementManager(dsarr, this, Strings.FrameSpecialStringPlacementManager.ALIGNMENT.LEFT, DESCRIPTION_OFFSET_Y, DESCRIPTION_OFFSET_X);
        }

        public override BUTTON_RESULT UpdateButtons(float DeltaTime, Player player)
        {
            if (!ShowingGacha)
            {
                weaponPanel.UpdateWeaponPanel(DeltaTime);


                // The hardware back input counts too, and it is consumed so later checks do not
                // see it again.
                if (backButton.IsClicked(player.player.touchinput, Vector2.Zero) || player.inputmap.BackTapped)
                {
                    player.inputmap.ConsumBackButton();
                    return BUTTON_RESULT.BACK;
                }
                else
                if ((forgeButton != null) &&
                    (forgeButton.IsClicked(player.player.touchinput, Vector2.Zero)))
                {
                    return BUTTON_RESULT.GO_TO_FORGE_WEAPON;
                }
                else
                if (((SellButton != null) &&
                    (SellButton.IsClicked(player.player.touchinput, Vector2.Zero))) 
                    && UsingSell)
                    {

                    // Clearing UsingSell and dropping forgeButton means this branch runs only once
                    // and forging is unavailable after the sale.
                    UsingSell = false;

                    forgeButton = null;

                    BlackHandGachaGenerator.GachaPair newpair = new BlackHandGachaGenerator.GachaPair();
                    // Next(0, 6) yields a value from 0 to 5; values above 3 are turned into gold
                    // further down.
                    newpair.loottype = (LootType)Game1.Rnd.Next(0, 6); // resources
                    newpair.SetGachaType(BlackHandGachaGenerator.GACHATYPE.Resource, false);
                    RarityDropType rarity = WeaponRarity.getrarity((Weapon)WeaponID);

                    // The reward still uses ExtrasToSell from the constructor, so selling before
                    // computing it does not change the amount.
                    player.inventory.weaponsInventory.SellWeapons(WeaponID);

                    // The reward is the number of extras times (2 plus 3 per rarity step), then
                    // doubled for VeryRare or tripled for UltraRare. For example, 2 extras at a
                    // rarity whose enum value is 1 give 2*(2+3)=10.
                    newpair.CountOrIndex = ExtrasToSell * (2 + (int)rarity * 3);

                    if (rarity == RarityDropType.VeryRare)
                    {
                        newpair.CountOrIndex *= 2;
                    }
                    else
                    if (rarity == RarityDropType.UltraRare)
                    {
                        newpair.CountOrIndex *= 3;
                    }
                    TownMenu.Recruitment.CurrentWeapons.WeaponAssignementManager.ResetIconsNow = true;
                    // Rolls of 4 or 5, two of the six possible values, become gold at ten times
                    // the count, so a count of 10 becomes 100 gold.
                    if ((int)newpair.loottype > 3)
                    {
                        newpair.loottype = LootType.Gold;
                        newpair.SetGachaType(GACHATYPE.Gold, false);
                        newpair.CountOrIndex *= 10;
                    }

                    // From now on only the Back button is drawn; the Sell button object remains,
                    // but the cleared UsingSell flag blocks it.
                    buttonLayout = BUTTON_LAYOUT.SINGLE_BACK_BUTTON;
                    // Show screen.

                    PremiumCurrencyManager.HARDBLOCKSTATUSBAR = true;
                    // The status bar is blocked while the reveal is shown and released once the
                    // reveal reports it is done.
                    gacharevealscreen = new GachaRevealManager(newpair, player, true, 0, GachaLocation.SellWeapons);
                    ShowingGacha = true;
                }

            }
            // This is checked separately rather than as an else, so the reveal starts updating in
            // the same frame as the sale. The method returns NONE throughout the reveal, which
            // keeps this layout open.
            if (ShowingGacha)
            {
                bool DoneWithGacha = gacharevealscreen.UpdateGachaRevealManager(DeltaTime, player);

                if (DoneWithGacha)
                {
                    ShowingGacha = false;

                    PremiumCurrencyManager.HARDBLOCKSTATUSBAR = false;
                }
            }
            return BUTTON_RESULT.NONE;
        }

        public override void Draw(SpriteBatch pointspritebatch)
        {


            frameBox.DrawFramebox(pointspritebatch, Vector2.Zero);
            weaponPanel.DrawWeaponPanel(pointspritebatch, frameBox.vLocation);

            descriptionObj.DrawStrings(pointspritebatch);
            ButtonManager.Draw(frameBox, pointspritebatch, buttonLayout, buttons);


            // The reveal is drawn last so it covers the frame and the buttons.
            if (ShowingGacha)
            {
                gacharevealscreen.DrawGachaRevealManager(pointspritebatch);
            }
        }


    }
}
