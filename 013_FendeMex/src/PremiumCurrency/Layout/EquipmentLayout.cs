/*
 * Builds a framed info panel for one weapon that shows how many battles it has left and offers one
 * of three choices based on that number. A broken weapon is repaired with hacksilver, a fully
 * durable one offers only a back button, and a worn one is repaired with gold, or shows a
 * gold-exchange button if the player cannot afford the repair. LayoutSharedData.weaponRef must
 * already name the weapon before construction, because the costs, the maximum durability and the
 * icon come from it, while current durability is read by slot index. The constructor fixes the
 * state and the button layout. After that, UpdateButtons runs each frame to refresh the cost
 * display, animate the weapon panel and turn one click into a BUTTON_RESULT. Draw renders every
 * part relative to frameBox.vLocation.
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
using FendeMex.TownMenu.Recruitment.CurrentWeapons;
using FendeMex.Utility;
using FendeMex.Weapons;

namespace FendeMex.PremiumCurrency.Layout
{
	internal class EquipmentLayout : BaseLayout
	{
		private const float DESCRIPTION_OFFSET_X = 200f;

		private const float DESCRIPTION_OFFSET_Y = 70f;

		private WeaponPanel weaponPanel;

		private FrameSpecialStringPlacementManager descriptionObj;

		private BUTTON_LAYOUT buttonLayout;

		/// <summary>
		/// Shows the current and total durability as a counter. It is created in every case, so the
		/// null check in Draw never skips it here.
		/// </summary>
		private UILabelAndCounter durabilityCount = null;

		/// <summary>
		/// This is the slot index into WeaponInventoryStatus, not a Weapon value. Current
		/// durability is looked up with it.
		/// </summary>
		private int WeaponID = 0;

		private int weaponDurability = 0;

		private int totalDurability = 0;

		/// <summary>
		/// Set only when durability is zero or below. It makes UpdateButtons show the hacksilver
		/// cost and send a repair click to the confirmation result.
		/// </summary>
		private bool isBroken = false;

		/// <summary>
		/// Computed only in the worn-weapon branch. It stays false for broken and full weapons.
		/// </summary>
		private bool notEnoughGold = false;

		private UIButton backButton = null;

		/// <summary>
		/// Remains null unless the layout is BACK_AND_REPAIR. UpdateButtons checks for null before
		/// testing the click.
		/// </summary>
		private UIButton repairButton = null;

		/// <summary>
		/// Assigned only for BACK_AND_GOLDEXCHANGE, so it can be set only when repairButton is
		/// null.
		/// </summary>
		private UIButton goldexchangeButton = null;

		/// <summary>
		/// Stays null for a weapon at full durability, because only the broken and worn branches
		/// call MakeCostCurrencyDisplay.
		/// </summary>
		private CurrencyDisplay repairCostDisplay = null;

		private GameObject repairIcon = null;

		public EquipmentLayout(int _weaponSlotIndex, Player player)
		{
			WeaponID = _weaponSlotIndex;
			frameBox = new UITiledFramebox(6, 4, SceneData.PixelScale, UITiledFramebox.STYLE.STANDARD);
			frameBox.vLocation = CommonData.FrameboxInitialPosTopOfScreen;
			initialYValue = frameBox.vLocation.Y;
			frameBox.title = "EQUIPMENT INFO";
			// Writes both the gold and hacksilver repair costs into shared static data. This
			// replaces any earlier values with the costs for the current weaponRef.
			WeaponData.GetWeaponRepairCost(LayoutSharedData.weaponRef, out LayoutSharedData.goldToSpend, out LayoutSharedData.hacksilverToSpend);
			weaponPanel = new WeaponPanel();
			// Puts the panel half the frame's width to the left, plus 60. With a total width of
			// 480 this gives -240 + 60 = -180.
			weaponPanel.vLocation.X = (0f - frameBox.GetTotalWidth()) / 2f + 60f;
			weaponPanel.vLocation.Y = -110f * Sengine.ScreenRatioUpwardsMultiplier.Y;
			weaponDurability = GetCurrentWeaponDurability(player);
			totalDurability = WeaponData.GetNumberOfBattlesThisWeaponSurvivesFor(LayoutSharedData.weaponRef);
			durabilityCount = new UILabelAndCounter("Durability");
			durabilityCount.vLocation.X = -25f;
			durabilityCount.vLocation.Y = -100f * Sengine.ScreenRatioUpwardsMultiplier.Y;
			durabilityCount.currentCount = weaponDurability;
			durabilityCount.totalCount = totalDurability;
			// Picks one of three states. For example, with a total of 10: 0 or any negative count
			// means broken, 10 or more means full, and 4 means worn. A count above the total is
			// treated as full.
			if (weaponDurability <= 0)
			{
				isBroken = true;
				weaponPanel.SetWeapon(LayoutSharedData.weaponRef, WeaponIconStatus.Broken);
				// The two branches that show a cost display also move the panel by a further 20
				// scaled units. The full-durability branch keeps the panel at -110.
				weaponPanel.vLocation.Y -= 20f * Sengine.ScreenRatioUpwardsMultiplier.Y;
				MakeCostCurrencyDisplay(IconData.SPRITE.HACKSILVER_SMALL);
				List<SpecialString> list = SpecialStringUtil.ConvertNormalStringsToSpecialStrings(StringData.EQUIPMENT_REPAIR_BROKEN, CommonData.FrameTextOrangeColor);
				descriptionObj = new FrameSpecialStringPlacementManager(list, this, FrameSpecialStringPlacementManager.ALIGNMENT.LEFT, 70f, 200f);
				buttonLayout = BUTTON_LAYOUT.BACK_AND_REPAIR;
			}
			else if (weaponDurability >= totalDurability)
			{
				weaponPanel.SetWeapon(LayoutSharedData.weaponRef, WeaponIconStatus.Normal);
				List<SpecialString> list = SpecialStringUtil.ConvertNormalStringsToSpecialStrings(StringData.EQUIPMENT_FULL_DURABIITY, CommonData.FrameTextOrangeColor);
				descriptionObj = new FrameSpecialStringPlacementManager(list, this, FrameSpecialStringPlacementManager.ALIGNMENT.LEFT, 70f, 200f);
				buttonLayout = BUTTON_LAYOUT.SINGLE_BACK_BUTTON;
			}
			else
			{
				weaponPanel.SetWeapon(LayoutSharedData.weaponRef, WeaponIconStatus.Normal);
				// Equal amounts count as enough. With a cost of 300, a purse of 300 allows repair
				// and a purse of 299 switches to the gold-exchange layout.
				notEnoughGold = LayoutSharedData.goldToSpend > player.inventory.GetItemCount(LootUsage.LootType.Gold);
				weaponPanel.vLocation.Y -= 20f * Sengine.ScreenRatioUpwardsMultiplier.Y;
				MakeCostCurrencyDisplay(IconData.SPRITE.COINS);
				List<SpecialString> list = SpecialStringUtil.ConvertNormalStringsToSpecialStrings(StringData.EQUIPMENT_REPAIR, CommonData.FrameTextOrangeColor);
				descriptionObj = new FrameSpecialStringPlacementManager(list, this, FrameSpecialStringPlacementManager.ALIGNMENT.LEFT, 70f, 200f);
				if (!notEnoughGold)
				{
					buttonLayout = BUTTON_LAYOUT.BACK_AND_REPAIR;
				}
				else
				{
					buttonLayout = BUTTON_LAYOUT.BACK_AND_GOLDEXCHANGE;
				}
				// The green hammer icon is created only for a worn weapon. Draw skips it whenever
				// it is null.
				repairIcon = IconData.MakeIcon(IconData.SPRITE.GREEN_HAMMER);
				repairIcon.scale = SceneData.PixelScale;
				repairIcon.vLocation.X = 70f;
				repairIcon.vLocation.Y = 25f * Sengine.ScreenRatioUpwardsMultiplier.Y;
			}
			// Index 0 is always the back button. Index 1 depends on the layout, so the typed
			// fields are filled only for the layout in use.
			buttons = ButtonManager.CreateButtons(buttonLayout);
			backButton = buttons[0];
			if (buttonLayout == BUTTON_LAYOUT.BACK_AND_REPAIR)
			{
				repairButton = buttons[1];
			}
			else if (buttonLayout == BUTTON_LAYOUT.BACK_AND_GOLDEXCHANGE)
			{
				goldexchangeButton = buttons[1];
			}
		}

		public void MakeCostCurrencyDisplay(IconData.SPRITE icontype)
		{
			repairCostDisplay = new CurrencyDisplay(icontype, this);
			repairCostDisplay.vLocation.X = 0f;
			repairCostDisplay.vLocation.Y = 67f * Sengine.ScreenRatioUpwardsMultiplier.Y;
		}

		public int GetCurrentWeaponDurability(Player player)
		{
			return player.inventory.weaponsInventory.WeaponInventoryStatus[WeaponID].BattlesRemainingUntilDestroyed;
		}

		public override BUTTON_RESULT UpdateButtons(float DeltaTime, Player player)
		{
			// Refreshes the shown cost every frame from shared data. This means later changes to
			// the shared costs appear on the next update.
			if (repairCostDisplay != null)
			{
				if (isBroken)
				{
					repairCostDisplay.UpdateCurrencyDisplay(LayoutSharedData.hacksilverToSpend);
				}
				else
				{
					repairCostDisplay.UpdateCurrencyDisplay(LayoutSharedData.goldToSpend);
				}
			}
			weaponPanel.UpdateWeaponPanel(DeltaTime);
			TouchInput touchinput = player.player.touchinput;
			// Back is tested first, then repair, then gold exchange, and the first match returns.
			// At most one result comes out per frame.
			if (backButton.IsClicked(touchinput, Vector2.Zero))
			{
				return BUTTON_RESULT.BACK;
			}
			if (repairButton != null && repairButton.IsClicked(touchinput, Vector2.Zero))
			{
				if (isBroken)
				{
					// Overwrites the hacksilver cost read in the constructor before asking for
					// confirmation. From then on, the cost display also shows this value.
					LayoutSharedData.hacksilverToSpend = 2;
					return BUTTON_RESULT.CONFIRMATION_FOR_EQUIPMENT_REPAIR;
				}
				return BUTTON_RESULT.SPEND_GOLD;
			}
			// If conversion to gold is blocked by the flag, a click here is ignored and the method
			// falls through to NONE.
			if (goldexchangeButton != null && goldexchangeButton.IsClicked(touchinput, Vector2.Zero) && !FlagSettings.BlockConvertingCurrenyToGold)
			{
				return BUTTON_RESULT.GET_MORE_GOLD;
			}
			return BUTTON_RESULT.NONE;
		}

		public override void Draw(SpriteBatch pointspritebatch)
		{
			// The frame is drawn first and the buttons last, so items drawn later appear on top of
			// earlier ones.
			frameBox.DrawFramebox(pointspritebatch);
			if (repairCostDisplay != null)
			{
				repairCostDisplay.DrawCurrencyDisplay(pointspritebatch, frameBox.vLocation);
			}
			weaponPanel.DrawWeaponPanel(pointspritebatch, frameBox.vLocation);
			if (durabilityCount != null)
			{
				durabilityCount.DrawIconAndCounter(pointspritebatch, frameBox.vLocation);
			}
			descriptionObj.DrawStrings(pointspritebatch);
			if (repairIcon != null)
			{
				repairIcon.Draw(pointspritebatch, IconData.GetTexture(IconData.SPRITE.GREEN_HAMMER), frameBox.vLocation);
			}
			ButtonManager.Draw(frameBox, pointspritebatch, buttonLayout, buttons);
		}
	}
}
