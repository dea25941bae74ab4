/*
 * Raises the success rate one percent per step while held, up to
 * WeaponMergePercentages.MergeMaxSuccessRate, and sets the gold cost for the new rate. The owner
 * sets bActive, and this method grows or shrinks scale toward SceneData.PixelScale or zero at 10
 * units per second to match it.
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Input;
using FendeMex.Economy;
using FendeMex.GenericUI;
using FendeMex.TownMenu;

namespace FendeMex.PremiumCurrency.Layout.equipment
{
	internal class PlusButton : UIImageButton
	{
		private float holdElapsed;

		private int HoldCounter;

		private const float HOLD_INTERVAL = 0.2f;

		public PlusButton()
			: base(new Rectangle(78, 715, 29, 18), AssetContainer.UISheet)
		{
		}

		public bool UpdatePlusButton(float DeltaTime, Player player, Vector2 offset, ref int goldAmt, ref int SuccessRate)
		{
			if (!base.bActive)
			{
				scale -= DeltaTime * 10f;
				if (scale < 0f)
				{
					scale = 0f;
				}
				return false;
			}
			scale += DeltaTime * 10f;
			if (scale > SceneData.PixelScale)
			{
				scale = SceneData.PixelScale;
			}
			bool result = false;
			TouchInput touchinput = player.player.touchinput;
			// Reaching the maximum rate counts as a release and resets the hold timing. Unlike the
			// minus button, this one makes no check against the player's gold.
			if (touchinput.MultiTouchTouchLocations[0].X >= 0f && SuccessRate < WeaponMergePercentages.MergeMaxSuccessRate && MathStuff.CheckPointCollision(true, offset + vLocation, scale, DrawRect.Width, DrawRect.Height * Sengine.ScreenRatioUpwardsMultiplier.Y, touchinput.MultiTouchTouchLocations[0]))
			{
				holdElapsed -= DeltaTime;
				if (holdElapsed < 0f)
				{
					// Same acceleration as the minus button: 0.2 s after the first step, then 0.08
					// s, 0.04 s past 15 steps and 0.02 s past 25.
					HoldCounter++;
					SuccessRate++;
					goldAmt = WeaponMergePercentages.GetCostForThisPercent(SuccessRate);
					holdElapsed = 0f;
					result = true;
					holdElapsed = 0.2f;
					if (HoldCounter > 1f)
					{
						holdElapsed *= 0.4f;
					}
					if (HoldCounter > 15f)
					{
						holdElapsed *= 0.5f;
					}
					if (HoldCounter > 25f)
					{
						holdElapsed *= 0.5f;
					}
				}
			}
			else
			{
				holdElapsed = 0f;
				HoldCounter = 0;
			}
			return result;
		}
	}
}
