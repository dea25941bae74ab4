/*
 * Lowers a success rate one percent per step while the button is held, and recomputes the gold
 * cost through WeaponMergePercentages. The caller passes both values by reference each frame and
 * reads the bool result to learn whether they changed. Holding speeds the steps up, and lifting
 * the touch or sliding off the button resets the timing.
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Input;
using FendeMex.Economy;
using FendeMex.GenericUI;
using FendeMex.LootUsage;

namespace FendeMex.PremiumCurrency.Layout.equipment
{
	internal class MinusButton : UIImageButton
	{
		private float holdElapsed;

		private int HoldCounter;

		private const float HOLD_INTERVAL = 0.2f;

		private int minGoldAmt;

		public MinusButton(int _minGoldAmt)
			: base(new Rectangle(143, 682, 29, 18), AssetContainer.UISheet)
		{
			minGoldAmt = _minGoldAmt;
		}

		public bool UpdateMinusButton(float DeltaTime, Player player, Vector2 offset, ref int goldAmt, ref int SuccessRate)
		{
			// The button disables itself and changes nothing once the cost is no longer above the
			// minimum given to the constructor.
			base.bActive = goldAmt > minGoldAmt;
			if (!base.bActive)
			{
				return false;
			}
			bool result = false;
			TouchInput touchinput = player.player.touchinput;
			int itemCount = player.inventory.GetItemCount(LootType.Gold);
			// A negative X at touch slot 0 is handled like no touch at all: the hold timing is
			// reset.
			if (touchinput.MultiTouchTouchLocations[0].X >= 0f)
			{
				if (MathStuff.CheckPointCollision(true, offset + vLocation, scale, DrawRect.Width, DrawRect.Height * Sengine.ScreenRatioUpwardsMultiplier.Y, touchinput.MultiTouchTouchLocations[0]))
				{
					// holdElapsed is 0 after a reset, so a press steps on its first frame. After
					// that the wait is 0.2 s, then 0.08 s from the second step, 0.04 s past 15
					// steps and 0.02 s past 25.
					holdElapsed -= DeltaTime;
					if (!(holdElapsed < 0f))
					{
						return result;
					}
					HoldCounter++;
					// Keeps stepping down in one frame until the cost fits the player's gold or the
					// minimum cost is reached, so a single press can drop several percent.
					do
					{
						SuccessRate--;
						goldAmt = WeaponMergePercentages.GetCostForThisPercent(SuccessRate);
						result = true;
						holdElapsed = 0f;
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
					while (itemCount < goldAmt && goldAmt > minGoldAmt);
				}
				else
				{
					holdElapsed = 0f;
					HoldCounter = 0;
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
