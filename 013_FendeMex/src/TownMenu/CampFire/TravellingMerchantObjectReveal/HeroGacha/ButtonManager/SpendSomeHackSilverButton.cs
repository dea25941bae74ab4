/*
 * A buy button for the travelling merchant's hero box, priced in hack silver. The constructor
 * fixes two flags: whether the player can pay and whether the clock is on server time. Only a
 * rebuild rechecks CanAfford, while the update turns HasServerTime true once a server time inside
 * the box's start and end window arrives. The update returns true on a tap on the button. When
 * server time is known and the player can pay, that tap also spends the cost once, guarded by
 * DidSpend. Drawing switches between a priced button and a greyed notice while server time is
 * missing.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Objects;
using FendeMex.GenericUI;
using FendeMex.VikingCharacters.VillagePeople.TravellingMerchent;
using Localization = SEngine.Localization;

namespace FendeMex.TownMenu.CampFire.TravellingMerchantObjectReveal.HeroGacha.ButtonManager
{
	internal class SpendSomeHackSilverButton : GameObject
	{
		public SpendSomeHackSilverButton(int Cost, Player player)
		{
			this.scale = 3f;
			this.DrawRect = new Rectangle(146, 125, 47, 59);
			base.SetDrawOriginToCentre();
			this.vLocation = new Vector2(800f, 600f);
			this.CostObject = new GameObject();
			this.CostObject.SetAllColours(ColourData.MainGreen);
			this.CostObject.vLocation = new Vector2(0f, -50f);
			this.hacksilvericon = new HackSilver(3f);
			this.TextToDraw = SEngine.Localization.Localization.GetText(2165);
			this.CostToDraw = Cost.ToString();
			// Gipc(false) is compared to the cost only here, so a purchase made elsewhere has no
			// effect until the button is rebuilt, as ThisButtonSet does after an IAP.
			this.CanAfford = (player.inventory.Gipc(false) >= Cost);
			this.HasServerTime = Game1.timemanager.IsCurrentlyUsingServerTime;
			// Red cost text signals either failure. The update turns it green again only when
			// server time arrives and the player can pay.
			if (!this.CanAfford || !this.HasServerTime)
			{
				this.CostObject.SetAllColours(ColourData.MainRed);
			}
			this.GreyClr = new GameObject();
			this.GreyClr.SetAllColours(ColourData.GreyTextColour);
			this.DidSpend = false;
		}

		/// <summary>
		/// Clears the one-spend guard so that this same button can complete another purchase.
		/// </summary>
		public void ResetOnReturnFromGacha()
		{
			this.DidSpend = false;
		}

		public bool UpdateSpendSomeHackSilverButton(Vector2 Offset, Player player, float DeltaTime, TravellingSalesmanScheduler travellingSalesmanScheduler, out bool ServerTimeResetSynch)
		{
			ServerTimeResetSynch = false;
			this.hacksilvericon.UpdateHackSilver(DeltaTime);
			this.CostObject.AlphaCycle(0.3f, 1f, 0.6f);
			this.CostObject.UpdateColours(DeltaTime);
			bool result = false;
			// A negative X in the first tap slot means there is no tap this frame, so no hit test
			// is run.
			if (player.player.touchinput.MultiTouchTapArray[0].X >= 0f)
			{
				result = MathStuff.CheckPointCollision(true, this.vLocation, this.scale, DrawRect.Width, DrawRect.Height, player.player.touchinput.MultiTouchTapArray[0]);
			}
			if (!this.HasServerTime)
			{
				// Without server time an affordable tap is dropped, but an unaffordable tap still
				// returns true, which lets ThisButtonSet open the currency purchase overlay.
				if (this.CanAfford)
				{
					result = false;
				}
				bool isServerTime = false;
				DateTime dateTimeNow = Game1.timemanager.GetDateTimeNow(out isServerTime, false);
				if (isServerTime)
				{
					// ServerTimeResetSynch is raised when server time is available but the current
					// time falls outside the box's window. It is cleared again if the time lies
					// strictly between StartTime and EndTime.
					ServerTimeResetSynch = true;
					if (dateTimeNow > travellingSalesmanScheduler.mbox.StartTime && dateTimeNow < travellingSalesmanScheduler.mbox.EndTime)
					{
						ServerTimeResetSynch = false;
						this.HasServerTime = true;
						if (this.CanAfford)
						{
							this.CostObject.SetAllColours(ColourData.MainGreen);
						}
					}
				}
			}
			else if ((!this.DidSpend && result) && this.CanAfford)
			{
				// Spends the scheduler's current box cost, not the cost captured in the
				// constructor. DidSpend blocks a second spend from later taps, and a failed spend
				// turns the tap result false.
				if (player.inventory.Spc(travellingSalesmanScheduler.mbox.Cost, PcLoc.MerchantHeroBox))
				{
					this.DidSpend = true;
				}
				else
				{
					result = false;
				}
			}
			return result;
		}

		public void DrawSpendSomeHackSilverButton(SpriteBatch pointspritebatch, Vector2 Offset)
		{
			Draw(pointspritebatch, AssetContainer.UISheet, Offset);
			if (!this.HasServerTime)
			{
				// For fAlpha from 0 to 1, pulse runs from 0.5 to 1, so the notice lines never fade
				// below half of CostObject's alpha.
				float pulse = 0.5f + FlashingAlpha.Slow.fAlpha * 0.5f;
				Vector2 vector = new Vector2(0f, -20f * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y);
				TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(2166), AssetContainer.TextBoxTextSize, this.vLocation + this.CostObject.vLocation + vector + Offset, this.CostObject.GetColour(), this.CostObject.fAlpha * pulse, AssetContainer.RevisedPixelFont, pointspritebatch, false, false);
				TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(2167), AssetContainer.TextBoxTextSize, this.vLocation + this.CostObject.vLocation + new Vector2(0f, 30f) + vector + Offset, this.CostObject.GetColour(), this.CostObject.fAlpha * pulse, AssetContainer.RevisedPixelFont, pointspritebatch, false, false);
				TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1569), AssetContainer.TextScaleFour, this.vLocation + Offset, this.GreyClr.GetColour(), this.GreyClr.fAlpha, AssetContainer.RevisedPixelFont, pointspritebatch, false, false);
				// Subtracting CostObject.vLocation (0, -50) puts the cost 50 below the button
				// centre, mirroring the label 50 above it.
				TextFunctions.DrawJustifiedText(this.CostToDraw, AssetContainer.TextScaleFour, this.vLocation - this.CostObject.vLocation + Offset, this.GreyClr.GetColour(), this.GreyClr.fAlpha, AssetContainer.RevisedPixelFont, pointspritebatch, false, false);
				return;
			}
			this.hacksilvericon.DrawHackSilver(pointspritebatch, Offset + this.vLocation);
			// With server time known, the label and cost both follow CostObject's colour, which is
			// green or red depending on affordability.
			TextFunctions.DrawJustifiedText(this.TextToDraw, AssetContainer.TextScaleFour, this.vLocation + this.CostObject.vLocation + Offset, this.CostObject.GetColour(), this.CostObject.fAlpha, AssetContainer.RevisedPixelFont, pointspritebatch, false, false);
			TextFunctions.DrawJustifiedText(this.CostToDraw, AssetContainer.TextScaleFour, this.vLocation - this.CostObject.vLocation + Offset, this.CostObject.GetColour(), this.CostObject.fAlpha, AssetContainer.RevisedPixelFont, pointspritebatch, false, false);
		}

		private string TextToDraw;

		private string CostToDraw;

		private GameObject CostObject;

		private HackSilver hacksilvericon;

		public bool CanAfford;

		public bool HasServerTime;

		private GameObject GreyClr;

		private bool DidSpend;
	}
}
