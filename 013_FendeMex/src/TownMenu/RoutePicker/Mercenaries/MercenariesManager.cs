/*
 * Polls the premium-currency overlay after a Mercenaries selection. The first update only clears a
 * skip flag. Later updates return true once the overlay is inactive, and pass out whether a
 * mercenaries purchase was recorded.
 */
using FendeMex.PremiumCurrency;

namespace FendeMex.TownMenu.RoutePicker.Mercenaries
{
	internal class MercenariesManager
	{
		public MercenariesManager()
		{
			this.waitingforactivationmanager = true;
			this.FrameSkip_becauseActivationDoesntOccurUntilNextLoop = true;
		}

		public bool UpdateMercenariesManager(out bool PlayerConfirmedPurchase)
		{
			bool result = false;
			PlayerConfirmedPurchase = false;

			// With the new gacha flag the purchase counts as confirmed on every call, so no
			// overlay result is needed.
			if (FlagSettings.UseNewGacha)
			{
				PlayerConfirmedPurchase = true;
			}

			bool frameSkip = this.FrameSkip_becauseActivationDoesntOccurUntilNextLoop;
			// The first call only clears this flag, so the overlay state is first read on the
			// following update.
			if (frameSkip)
			{
				this.FrameSkip_becauseActivationDoesntOccurUntilNextLoop = false;
			}
			else
			{
				bool waiting = this.waitingforactivationmanager;
				if (waiting)
				{
					bool overlayClosed = !PremiumCurrencyManager.PremiumOverlayactive;
					if (overlayClosed)
					{
						result = true;
						// The shared purchase flag is reset after reading, so one purchase is
						// reported only once.
						bool playerPurchasedMercenaries = PremiumCurrencyResult.PlayerPurchasedMercenaries;
						if (playerPurchasedMercenaries)
						{
							PlayerConfirmedPurchase = true;
							PremiumCurrencyResult.PlayerPurchasedMercenaries = false;
						}
					}
				}
			}
			return result;
		}

		public void DrawMercenariesManager()
		{
		}

		private bool waitingforactivationmanager;

		private bool FrameSkip_becauseActivationDoesntOccurUntilNextLoop;
	}
}
