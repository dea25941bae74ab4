/*
 * Holds the hero box screen's back button and hack silver buy button, and turns their input into
 * StartExit and PressedBuy each frame. When the buy button is tapped without enough hack silver,
 * it opens the premium currency overlay and sets WaitingForIap. While that flag is set, all input
 * here is ignored. Once the overlay closes or reports that it is exiting, the buy button is
 * rebuilt so affordability is read again. Clicks count only while the caller's horizontal Offset
 * is zero.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.GenericUI;
using FendeMex.PremiumCurrency;
using FendeMex.VikingCharacters.VillagePeople.TravellingMerchent;

namespace FendeMex.TownMenu.CampFire.TravellingMerchantObjectReveal.HeroGacha.ButtonManager
{
	internal class ThisButtonSet
	{
		public ThisButtonSet(Player player, TravellingSalesmanScheduler travellingSalesmanScheduler)
		{
			this.backbutton = ButtonGetter.GetBackButton();
			this.lerperForBackButton = new LerpHandler_Float();
			// The back button slides in from -1024 to 0; StartExit later slides it out to -768.
			this.lerperForBackButton.SetLerp(true, -1024f, 0f, 3f, false);
			this.spendsomehacksilver = new SpendSomeHackSilverButton(travellingSalesmanScheduler.mbox.Cost, player);
		}

		public void StartExit()
		{
			this.lerperForBackButton.SetLerp(false, 0f, -768f, 3f, true);
		}

		public void ResetAfterGacha(TravellingSalesmanScheduler travellingSalesmanScheduler, Player player)
		{
			this.WaitingForIap = false;
			this.spendsomehacksilver = new SpendSomeHackSilverButton(travellingSalesmanScheduler.mbox.Cost, player);
		}

		public void HeroTabClosed()
		{
			if (this.WaitingForIap)
			{
				this.WaitingForIap = false;
			}
		}

		public void IAPWasActivated()
		{
			// Clears the exiting flag first so a value left over from an earlier purchase cannot
			// end the wait on the next update.
			PremiumCurrencyManager.IapOnlyStartedExitingThisFrame = false;
			this.WaitingForIap = true;
		}

		public void UpdateThisButtonSet(float DeltaTime, Player player, Vector2 Offset, out bool StartExit, out bool PressedBuy, TravellingSalesmanScheduler travellingSalesmanScheduler, out bool ServerTimeResetSynch)
		{
			ServerTimeResetSynch = false;
			StartExit = false;
			PressedBuy = false;
			if (this.WaitingForIap)
			{
				if (PremiumCurrencyManager.IapOnlyStartedExitingThisFrame)
				{
					this.spendsomehacksilver = new SpendSomeHackSilverButton(travellingSalesmanScheduler.mbox.Cost, player);
					this.WaitingForIap = false;
				}
				if (!PremiumCurrencyManager.PremiumOverlayactive)
				{
					this.spendsomehacksilver = new SpendSomeHackSilverButton(travellingSalesmanScheduler.mbox.Cost, player);
					this.WaitingForIap = false;
				}
				// Returns before any taps are read, so neither button reacts while the overlay is
				// up.
				return;
			}
			// Back button clicks count only when the screen has settled at Offset.X zero. The buy
			// button is still updated, but its result is cleared below whenever the offset is not
			// zero.
			if (Offset.X == 0f)
			{
				StartExit = this.backbutton.IsClicked(player.player.touchinput, Offset, 10f, 20f, false);
			}
			PressedBuy = this.spendsomehacksilver.UpdateSpendSomeHackSilverButton(Offset, player, DeltaTime, travellingSalesmanScheduler, out ServerTimeResetSynch);
			if (PressedBuy && !this.spendsomehacksilver.CanAfford)
			{
				PremiumCurrencyManager.ActivatePremiumCurrencyManager(IAPType.IAPOnly);
				PremiumCurrencyManager.IapOnlyStartedExitingThisFrame = false;
				this.WaitingForIap = true;
				// The tap becomes the overlay opening, so the caller never sees a purchase for it.
				PressedBuy = false;
			}
			if (Offset.X != 0f)
			{
				PressedBuy = false;
			}
			this.lerperForBackButton.UpdateLerpHandler(DeltaTime);
		}

		public void DrawThisButtonSet(Vector2 Offset, SpriteBatch pointspritebatch, float Vertical_lerperValue)
		{
			this.backbutton.DrawButton(pointspritebatch, new Vector2(Offset.X + this.lerperForBackButton.Value, 0f), 1f);
			this.spendsomehacksilver.DrawSpendSomeHackSilverButton(pointspritebatch, new Vector2(Offset.X, Vertical_lerperValue));
		}

		private UITextButton backbutton;

		private LerpHandler_Float lerperForBackButton;

		private bool WaitingForIap;

		private SpendSomeHackSilverButton spendsomehacksilver;
	}
}
