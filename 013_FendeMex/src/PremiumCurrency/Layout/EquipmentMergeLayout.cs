/*
 * Builds the weapon-merge screen, where the player chooses how much gold to put into a merge;
 * plus, minus and max buttons raise or lower the gold and the success rate together. The
 * constructor seeds shared state before anything else reads it: the weapon reference, the merge
 * target and its upgrade level on WeaponMergePercentages, and a starting gold cost equal to the
 * base cost. Each frame, UpdateButtons passes the shared gold amount and the success rate by ref
 * to the three buttons. It then checks affordability, recolours the merge button, shows or hides
 * the get-more-gold button, copies the final values back to LayoutSharedData and maps clicks to a
 * BUTTON_RESULT. Draw chooses its description text from the affordability found by the last
 * update.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Input;
using SEngine.Localization;
using FendeMex.Economy;
using FendeMex.GenericUI;
using FendeMex.Icons;
using FendeMex.LootUsage;
using FendeMex.PremiumCurrency.Layout.equipment;
using FendeMex.PremiumCurrency.Strings;
using FendeMex.TownMenu;
using FendeMex.Weapons;

namespace FendeMex.PremiumCurrency.Layout
{
	internal class EquipmentMergeLayout : BaseLayout
	{
		private SuccessRateDisplay successRateDisplay;

		private MaxButton maxButton;

		private PlusButton plusButton;

		private MinusButton minusButton;

		private GenericUI.UIIconButton getmoregoldButton;

		/// <summary>
		/// This is an instance field, not a constant, so each new layout starts from -5 and the
		/// constructor scales its Y exactly once.
		/// </summary>
		private Vector2 DESCRIPTION_OFFSET = new Vector2(0f, -5f);
		
		private Weapon weaponType;

		private int WeaponID = 0;
		
		private UIButton backButton = null;

		private UITextButton mergeButton = null;

		private CurrencyDisplay mergeCostDisplay = null;

		private bool hasEnoughGold = false;

		public EquipmentMergeLayout(int _weaponSlotIndex, Player player, Weapon weapontobemerged)
		{
			// Stores the slot index, cast to a Weapon value, as the shared weapon reference.
			LayoutSharedData.weaponRef = (Weapon)_weaponSlotIndex;
			
			// Sets the merge target and its current upgrade level in static fields of
			// WeaponMergePercentages before the base cost and success rate are worked out below.
			WeaponMergePercentages.MWeaponTypeToMerge = weapontobemerged;
			weaponType = weapontobemerged;

			// The level is read from the inventory entry of the weapon being merged,
			// (int)weapontobemerged, not from the slot in WeaponID.
			WeaponMergePercentages.CurrentLevelOfWeapon = player.inventory.weaponsInventory.WeaponInventoryStatus[(int)weapontobemerged].CurrentUpgradeLevel;
			DESCRIPTION_OFFSET.Y *= Sengine.ScreenRatioUpwardsMultiplier.Y;
			WeaponID = _weaponSlotIndex;
			frameBox = new UITiledFramebox(6, 4, SceneData.PixelScale, UITiledFramebox.STYLE.STANDARD);
			frameBox.vLocation = CommonData.FrameboxInitialPosTopOfScreen;
			frameBox.title = Localization.GetText(1385);
			int weaponBaseCost = WeaponMergePercentages.GetWeaponBaseCost(weaponType, player.inventory.weaponsInventory.WeaponInventoryStatus[(int)weaponType].CurrentUpgradeLevel);
			// Spending starts at the base cost. The minus button receives the same base cost
			// below.
			LayoutSharedData.goldToSpend = weaponBaseCost;

			successRateDisplay = new SuccessRateDisplay(weaponType);
			successRateDisplay.vLocation.Y = -135f * Sengine.ScreenRatioUpwardsMultiplier.Y;
			// Copies the starting rate into shared data so it holds a value even before the first
			// UpdateButtons call.
			LayoutSharedData.weaponMergeSuccessRate = successRateDisplay.successRate;

			buttons = ButtonManager.CreateButtons(BUTTON_LAYOUT.BACK_AND_MERGE);
			backButton = buttons [0];
			mergeButton = (buttons [1] as UITextButton);
			plusButton = new PlusButton();
			plusButton.vLocation.X = 70f;
			minusButton = new MinusButton(weaponBaseCost);
			minusButton.vLocation.X = -70f;
			// The chained assignment gives both the plus and minus buttons the same scaled Y
			// position.
			plusButton.vLocation.Y = (minusButton.vLocation.Y = 34f * Sengine.ScreenRatioUpwardsMultiplier.Y);
			// Minus starts inactive, because spending begins at the base cost, while max starts
			// active.
			minusButton.bActive = false;
			maxButton = new MaxButton();
			maxButton.vLocation.X = 185f;
			maxButton.vLocation.Y = plusButton.vLocation.Y;
			maxButton.bActive = true;
			getmoregoldButton = new UIIconButton(IconData.GetRectange(IconData.SPRITE.BUY_GOLD), IconData.GetTexture(IconData.SPRITE.BUY_GOLD));
			// A scale of 0 hides the get-more-gold button at first. UpdateButtons grows it only
			// when gold runs short, and the X scale is narrowed to 70 percent.
			getmoregoldButton.scale = 0f;
			getmoregoldButton.scaleVec.X *= 0.7f;
			getmoregoldButton.vLocation.X = 70f;
			getmoregoldButton.vLocation.Y = 34f * Sengine.ScreenRatioUpwardsMultiplier.Y;
			MakeCostCurrencyDisplay(IconData.SPRITE.COINS);
		}

		public void MakeCostCurrencyDisplay(IconData.SPRITE icontype)
		{
			mergeCostDisplay = new CurrencyDisplay(icontype, this);
			mergeCostDisplay.vLocation.X = 0f;
			mergeCostDisplay.vLocation.Y = 67f * Sengine.ScreenRatioUpwardsMultiplier.Y;
		}

		public int GetCurrentWeaponDurability(Player player)
		{
			return player.inventory.weaponsInventory.WeaponInventoryStatus[WeaponID].BattlesRemainingUntilDestroyed;
		}

		/// <summary>
		/// The merge button's colour works as the affordability flag for routing clicks. It is set
		/// earlier in the same UpdateButtons call, so that order must be kept.
		/// </summary>
		private bool isMergeButtonRed()
		{
			return mergeButton.textColor == CommonData.FrameTextRedColor;
		}

		public override BUTTON_RESULT UpdateButtons(float DeltaTime, Player player)
		{
			// The purse is read once at the start, before the buttons change goldToSpend.
			int goldCount = player.inventory.GetItemCount(LootType.Gold);
			bool plusChanged = plusButton.UpdatePlusButton(DeltaTime, player, frameBox.vLocation, ref LayoutSharedData.goldToSpend, ref successRateDisplay.successRate);
			bool minusChanged = minusButton.UpdateMinusButton(DeltaTime, player, frameBox.vLocation, ref LayoutSharedData.goldToSpend, ref successRateDisplay.successRate);
			// Any change from plus or minus makes max active again. The buttons then run in the
			// order plus, minus, max, and each sees the values left by the one before.
			if (plusChanged || minusChanged)
			{
				maxButton.bActive = true;
			}
			maxButton.UpdateMaxButton(DeltaTime, player, frameBox.vLocation, ref LayoutSharedData.goldToSpend, ref successRateDisplay.successRate);
			// Equal amounts count as enough. For example, a cost of 500 with 500 gold is
			// affordable, but with 499 gold the merge text turns red.
			hasEnoughGold = LayoutSharedData.goldToSpend <= goldCount;
			if (!hasEnoughGold)
			{
				mergeButton.textColor = CommonData.FrameTextRedColor;
			}
			else
			{
				mergeButton.textColor = CommonData.FrameTextOrangeColor;
			}
			// Plus is active only while the player can afford the current amount and the success
			// rate is still below MergeMaxSuccessRate.
			plusButton.bActive = (hasEnoughGold && successRateDisplay.successRate < WeaponMergePercentages.MergeMaxSuccessRate);
			if (!FlagSettings.BlockConvertingCurrenyToGold)
			{
				// The button grows at 10 units per second only while the plus button's scale is 0,
				// gold is short and the first touch has X below 0. With a PixelScale of 4 it
				// reaches its cap in 0.4 seconds. It shrinks once gold is enough, and otherwise
				// keeps its current scale.
				if (plusButton.scale == 0f && !hasEnoughGold && player.player.touchinput.MultiTouchTouchLocations[0].X < 0f)
				{
					getmoregoldButton.scale += DeltaTime * 10f;
					getmoregoldButton.scale = ((getmoregoldButton.scale > SceneData.PixelScale) ? SceneData.PixelScale : getmoregoldButton.scale);
				}
				else if (hasEnoughGold)
				{
					getmoregoldButton.scale -= DeltaTime * 10f;
					if (getmoregoldButton.scale < 0f)
					{
						getmoregoldButton.scale = 0f;
					}
				}
			}
			// The display and the shared rate are updated after all button changes, so both hold
			// the final values for this frame.
			mergeCostDisplay.UpdateCurrencyDisplay(LayoutSharedData.goldToSpend);
			LayoutSharedData.weaponMergeSuccessRate = successRateDisplay.successRate;
			TouchInput touchinput = player.player.touchinput;
			// The hardware back input also counts. It is consumed so it does not fire again on a
			// later frame.
			if (backButton.IsClicked(touchinput, Vector2.Zero) || player.inputmap.BackTapped)
			{
				player.inputmap.ConsumBackButton();
				return BUTTON_RESULT.BACK;
			}
			if (mergeButton.IsClicked(touchinput, Vector2.Zero))
			{
				// An unaffordable merge returns GO_TO_BLACKHAND instead of the normal merge
				// result.
				if (isMergeButtonRed())
				{
					return BUTTON_RESULT.GO_TO_BLACKHAND;
				}
				return BUTTON_RESULT.SPECIAL_ACTION;
			}
			// This click is tested against the frame's position, unlike the back and merge
			// buttons, which use Vector2.Zero.
			if (getmoregoldButton.IsClicked(touchinput, frameBox.vLocation, 0f, 0f, false) && !FlagSettings.BlockConvertingCurrenyToGold)
			{
				return BUTTON_RESULT.GET_MORE_GOLD;
			}
			return BUTTON_RESULT.NONE;
		}

		public override void Draw(SpriteBatch pointspritebatch)
		{
			frameBox.DrawFramebox(pointspritebatch);
			successRateDisplay.DrawSuccessRateDisplay(pointspritebatch, frameBox.vLocation);
			mergeCostDisplay.DrawCurrencyDisplay(pointspritebatch, frameBox.vLocation);
			maxButton.DrawButton(pointspritebatch, frameBox.vLocation);
			plusButton.DrawButton(pointspritebatch, frameBox.vLocation);
			minusButton.DrawButton(pointspritebatch, frameBox.vLocation);
			getmoregoldButton.DrawButton(pointspritebatch, frameBox.vLocation);
			// hasEnoughGold starts as false, so a Draw call before the first update shows the red
			// unaffordable text.
			if (hasEnoughGold)
			{
				TextFunctions.DrawJustifiedText(Localization.GetText(1386), SceneData.PixelScale, frameBox.vLocation + DESCRIPTION_OFFSET, CommonData.FrameTextColor, 1f, CommonData.FrameTextFont, pointspritebatch);
			}
			else
			{
				TextFunctions.DrawJustifiedText(Localization.GetText(1334), SceneData.PixelScale, frameBox.vLocation + DESCRIPTION_OFFSET, CommonData.FrameTextRedColor, 1f, CommonData.FrameTextFont, pointspritebatch);
			}
			ButtonManager.Draw(frameBox, pointspritebatch, BUTTON_LAYOUT.BACK_AND_MERGE, buttons);
		}
	}
}
