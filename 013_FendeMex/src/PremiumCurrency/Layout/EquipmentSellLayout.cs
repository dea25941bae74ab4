/*
 * Builds the sell screen for one weapon, showing its durability, its sale price and back and sell
 * buttons. The layout is fixed, so there are no branches. The constructor places the weapon panel,
 * the durability counter, the description and a coin icon, and like the repair screen it writes
 * the repair costs for LayoutSharedData.weaponRef into shared data. The sale price itself is not
 * stored; UpdateButtons asks WeaponData for it again every frame before returning BACK,
 * SPECIAL_ACTION or NONE. Draw renders everything relative to frameBox.vLocation.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Input;
using FendeMex.GenericUI;
using FendeMex.Icons;
using FendeMex.PremiumCurrency.Layout.equipment;
using FendeMex.PremiumCurrency.Strings;
using FendeMex.TownMenu;
using FendeMex.Utility;
using FendeMex.Weapons;
using FendeMex.TownMenu.Recruitment.CurrentWeapons;

namespace FendeMex.PremiumCurrency.Layout
{
	internal class EquipmentSellLayout : BaseLayout
	{
		private const float DESCRIPTION_OFFSET_X = 200f;

		private const float DESCRIPTION_OFFSET_Y = 70f;

		private WeaponPanel weaponPanel;
		
		private FrameSpecialStringPlacementManager descriptionObj;

		private BUTTON_LAYOUT buttonLayout;

		private UILabelAndCounter durabilityCount = null;

		private int WeaponID = 0;

		private int weaponDurability = 0;

		private int totalDurability = 0;
		
		private UIButton backButton = null;

		/// <summary>
		/// Always assigned from index 1, because the layout is always BACK_AND_SELL.
		/// </summary>
		private UIButton sellButton = null;
		
		private CurrencyDisplay saleAmtDisplay = null;

		private GameObject moneyIcon = null;

		public EquipmentSellLayout(int _weaponSlotIndex, Player player)
		{
			WeaponID = _weaponSlotIndex;
			frameBox = new UITiledFramebox(6, 4, SceneData.PixelScale, UITiledFramebox.STYLE.STANDARD);
			frameBox.vLocation = CommonData.FrameboxInitialPosTopOfScreen;
			initialYValue = frameBox.vLocation.Y;
			frameBox.title = "EQUIPMENT INFO";
			// Writes the gold and hacksilver repair costs into LayoutSharedData, replacing earlier
			// values, even though this screen shows the sale price.
			WeaponData.GetWeaponRepairCost(LayoutSharedData.weaponRef, out LayoutSharedData.goldToSpend, out LayoutSharedData.hacksilverToSpend);
			weaponPanel = new WeaponPanel();
			// Placed the same way as on the repair screen. With a frame width of 480 this gives
			// -240 + 60 = -180.
			weaponPanel.vLocation.X = (0f - frameBox.GetTotalWidth()) / 2f + 60f;
			weaponPanel.vLocation.Y = -110f * Sengine.ScreenRatioUpwardsMultiplier.Y;
			weaponDurability = GetCurrentWeaponDurability(player);
			totalDurability = WeaponData.GetNumberOfBattlesThisWeaponSurvivesFor(LayoutSharedData.weaponRef);
			durabilityCount = new UILabelAndCounter("Durability");
			durabilityCount.vLocation.X = -25f;
			durabilityCount.vLocation.Y = -100f * Sengine.ScreenRatioUpwardsMultiplier.Y;
			durabilityCount.currentCount = weaponDurability;
			durabilityCount.totalCount = totalDurability;
			
			// The icon is always shown as Normal, whatever the durability, even at zero.
			weaponPanel.SetWeapon(LayoutSharedData.weaponRef, WeaponIconStatus.Normal);
			weaponPanel.vLocation.Y -= 20f * Sengine.ScreenRatioUpwardsMultiplier.Y;
			MakeCostCurrencyDisplay(IconData.SPRITE.COINS);
			List<SpecialString> list = SpecialStringUtil.ConvertNormalStringsToSpecialStrings(StringData.EQUIPMENT_SELL, CommonData.FrameTextOrangeColor);
			descriptionObj = new FrameSpecialStringPlacementManager(list, this, FrameSpecialStringPlacementManager.ALIGNMENT.LEFT, 70f, 200f);
			moneyIcon = IconData.MakeIcon(IconData.SPRITE.MORE_COINS);
			moneyIcon.scale = SceneData.PixelScale;
			moneyIcon.vLocation.X = 70f;
			moneyIcon.vLocation.Y = 25f * Sengine.ScreenRatioUpwardsMultiplier.Y;
			buttonLayout = BUTTON_LAYOUT.BACK_AND_SELL;
			
			buttons = ButtonManager.CreateButtons(buttonLayout);
			backButton = buttons[0];
			sellButton = buttons[1];
		}

		public void MakeCostCurrencyDisplay(IconData.SPRITE icontype)
		{
			// The third argument gives this display the "Sell" label that the repair and merge
			// displays do not pass.
			saleAmtDisplay = new CurrencyDisplay(icontype, this, "Sell");
			saleAmtDisplay.vLocation.X = 0f;
			saleAmtDisplay.vLocation.Y = 67f * Sengine.ScreenRatioUpwardsMultiplier.Y;
		}

		public int GetCurrentWeaponDurability(Player player)
		{
			return player.inventory.weaponsInventory.WeaponInventoryStatus[WeaponID].BattlesRemainingUntilDestroyed;
		}

		public override BUTTON_RESULT UpdateButtons(float DeltaTime, Player player)
		{
			if (saleAmtDisplay != null)
			{
				// The price starts at 0 and is then filled by the out parameter. Asking again each
				// frame keeps the display matched to weaponRef.
				int cost = 0;
				WeaponData.GetWeaponSaleCost(LayoutSharedData.weaponRef, out cost);
				saleAmtDisplay.UpdateCurrencyDisplay(cost);
			}
			weaponPanel.UpdateWeaponPanel(DeltaTime);
			TouchInput touchinput = player.player.touchinput;
			// Only the on-screen back button is tested, and it is tested before sell, so one click
			// gives at most one result.
			if (backButton.IsClicked(touchinput, Vector2.Zero))
			{
				return BUTTON_RESULT.BACK;
			}
			if (sellButton.IsClicked(touchinput, Vector2.Zero))
			{
				// Selling is reported as SPECIAL_ACTION, and the caller acts on it.
				return BUTTON_RESULT.SPECIAL_ACTION;
			}
			return BUTTON_RESULT.NONE;
		}

		public override void Draw(SpriteBatch pointspritebatch)
		{
			// The frame is drawn first and the buttons last, so items drawn later appear on top of
			// earlier ones.
			frameBox.DrawFramebox(pointspritebatch);
			if (saleAmtDisplay != null)
			{
				saleAmtDisplay.DrawCurrencyDisplay(pointspritebatch, frameBox.vLocation);
			}
			weaponPanel.DrawWeaponPanel(pointspritebatch, frameBox.vLocation);
			if (durabilityCount != null)
			{
				durabilityCount.DrawIconAndCounter(pointspritebatch, frameBox.vLocation);
			}
			descriptionObj.DrawStrings(pointspritebatch);
			if (moneyIcon != null)
			{
				moneyIcon.Draw(pointspritebatch,IconData.GetTexture(IconData.SPRITE.MORE_COINS), frameBox.vLocation);
			}
			ButtonManager.Draw(frameBox, pointspritebatch, buttonLayout, buttons);
		}
	}
}
