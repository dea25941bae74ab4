/*
 * Runs the hero box roll: a spinning die the player stops with a tap, a short pause, and then a
 * gacha reveal of the hero the box gives. The update must be called each frame. It moves through
 * three states held in WaitingToShowReveal and IsSHowingReval: rolling, a one-second pause that a
 * tap can cut short, and the reveal. The prize comes from the player's check-in system rather than
 * the die face, and the die is set to match afterwards. Drawing is split: the die draws with the
 * screen offset, and the reveal draws later in PostDraw.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.Gashapon;
using BlackHandGachaGenerator = FendeMex.Gashapon.BlackHandGachaGenerator;
using FendeMex.Gashapon.GachaRevealScreen;
using FendeMex.HeroInfo;
using FendeMex.TownMenu.TextBoxBuutons;
using FendeMex.VikingCharacters.VillagePeople.TravellingMerchent;

namespace FendeMex.TownMenu.CampFire.TravellingMerchantObjectReveal.HeroGacha.DiceRoller
{
	internal class DiceRollManager
	{
		public DiceRollManager()
		{
			this.IsSHowingReval = false;
			// Sets TravellingMerchantGuy's static StartedRoll flag as soon as the manager exists;
			// FinishedRoll is set once the player stops the die.
			TravellingMerchantGuy.StartedRoll = true;
			this.tapreminder = new TapReminder(false, false, false);
			this.lerper = new LerpHandler_Float();
			this.lerper.SetLerp(true, 1024f, 0f, 3f, false);
			this.rollingdice = new RollingDice();
			// Moves the camera to X 200 over two seconds, keeping the target world origin's Y and
			// Z.
			CameraManager.SetCameraPositionWithLerp(new Vector3(200f, SEngine.Sengine.TargetWorldOriginandScale.Y, SEngine.Sengine.TargetWorldOriginandScale.Z), 2f, true);
			this.WaitingToShowReveal = false;
		}

		public int UpdateDiceRollManager(float DeltaTime, float SidewaysLerperForSubScreenValue, Player player, out bool ResetViewAndLerpNow, out bool GachaFullyComplete, TravellingSalesmanScheduler travellingSalesmanScheduler, out bool RollStopped, HSData hsdata)
		{
			this.lerper.UpdateLerpHandler(DeltaTime);
			ResetViewAndLerpNow = false;
			GachaFullyComplete = false;
			RollStopped = false;
			bool playerStoppedRoll = false;
			// The die accepts a stop tap only when the sideways lerper reads exactly -1024, the
			// value this sum tests for.
			int rolledValue = this.rollingdice.UpdateRollingDice(DeltaTime, out playerStoppedRoll, player, SidewaysLerperForSubScreenValue + 1024f == 0f);
			if (playerStoppedRoll && !this.WaitingToShowReveal)
			{
				TravellingMerchantGuy.FinishedRoll = true;
				// The die's final face comes from GetNextDrop(true) rather than from the random
				// spin, and SetRoll freezes the die on that face.
				rolledValue = player.checkInSystem.GetNextDrop(true);
				this.rollingdice.SetRoll(rolledValue);
				this.WaitingToShowReveal = true;
				this.StopTimer = 1f;
				// Touch input is emptied before the pause starts, because the pause checks the
				// same tap slot.
				player.player.touchinput.EmptyTouchInput(false);
				RollStopped = true;
			}
			if (this.WaitingToShowReveal && !this.IsSHowingReval)
			{
				this.StopTimer -= DeltaTime;
				// The reveal starts when the one-second StopTimer runs out or on any tap,
				// whichever comes first.
				if (this.StopTimer <= 0f || player.player.touchinput.MultiTouchTapArray[0].X >= 0f)
				{
					int nextDrop = player.checkInSystem.GetNextDrop(false);
					BlackHandGachaGenerator.GachaPair gachaPair = new BlackHandGachaGenerator.GachaPair();
					gachaPair.CountOrIndex = travellingSalesmanScheduler.mbox.mbps[nextDrop].Index;
					gachaPair.Weapon_Or_Hero_Or_Pet_Level = travellingSalesmanScheduler.mbox.mbps[nextDrop].Level;
					// Levelling is attempted only when the entry's index is a valid hero slot and
					// that hero's collected status is nonzero.
					if (travellingSalesmanScheduler.mbox.mbps[nextDrop].Index < player.herostatusinfo.herostatuses.Length)
					{
						if (player.herostatusinfo.herostatuses[travellingSalesmanScheduler.mbox.mbps[nextDrop].Index].Getherocollectedstatus() != 0)
						{
							bool reachedLevel = false;
							int attempts = 0;
							if (player.herostatusinfo.herostatuses[travellingSalesmanScheduler.mbox.mbps[nextDrop].Index].GetAsscensionLevel() < travellingSalesmanScheduler.mbox.mbps[nextDrop].Level)
							{
								// Levels the hero up until its ascension reaches the box entry's
								// level. The loop ends after the call that makes attempts 11, so
								// there are at most 11 calls.
								while (!reachedLevel)
								{
									attempts++;
									player.herostatusinfo.herostatuses[travellingSalesmanScheduler.mbox.mbps[nextDrop].Index].LevelUpThisHero(travellingSalesmanScheduler.mbox.mbps[nextDrop].Index, player, true);
									if (player.herostatusinfo.herostatuses[travellingSalesmanScheduler.mbox.mbps[nextDrop].Index].GetAsscensionLevel() >= travellingSalesmanScheduler.mbox.mbps[nextDrop].Level)
									{
										reachedLevel = true;
									}
									if (attempts > 10)
									{
										reachedLevel = true;
									}
								}
							}
						}
					}
					gachaPair.SetHeroType(player, hsdata, BlackHandGachaGenerator.DropLocation.HyperPremium);
					gachaPair.SetGachaType(BlackHandGachaGenerator.GACHATYPE.Hero, false);
					// Rarity is looked up in hsdata using the hero index placed in CountOrIndex.
					gachaPair.rarity_droptype = hsdata.GetHeroRarity((HEROTYPE)gachaPair.CountOrIndex);
					this.gacharevealmanager = new GachaRevealManager(gachaPair, player, true, 0f, GachaLocation.None);
					this.IsSHowingReval = true;
					this.WaitingToShowReveal = false;
				}
			}
			if (this.IsSHowingReval)
			{
				GachaFullyComplete = this.gacharevealmanager.UpdateGachaRevealManager(DeltaTime, player);
				// StartedExitThisFrame is a one-frame signal telling the caller to reset its view
				// and lerp. GachaFullyComplete comes from the reveal's own update.
				if (this.gacharevealmanager.StartedExitThisFrame)
				{
					ResetViewAndLerpNow = true;
				}
			}
			// Returns the spin value from RollingDice, or the GetNextDrop(true) result on the stop
			// frame. It is -1 on frames where the spin does not advance.
			return rolledValue;
		}

		public void DrawDiceRollManager(SpriteBatch pointspritebatch, Vector2 Offset)
		{
			this.rollingdice.DrawRollingDice(pointspritebatch, Offset);
		}

		public void PostDraw(SpriteBatch pointspritebatch)
		{
			if (this.IsSHowingReval)
			{
				this.gacharevealmanager.DrawGachaRevealManager(pointspritebatch);
			}
		}

		private RollingDice rollingdice;

		private TapReminder tapreminder;

		private LerpHandler_Float lerper;

		public Vector2 Offset;

		private GachaRevealManager gacharevealmanager;

		public bool IsSHowingReval;

		private float StopTimer;

		private bool WaitingToShowReveal;
	}
}
