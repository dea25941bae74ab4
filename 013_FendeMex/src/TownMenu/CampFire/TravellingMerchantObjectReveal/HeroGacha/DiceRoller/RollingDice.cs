/*
 * A die that shows a new random face every 0.06 seconds until it is stopped, keeping a pool of 20
 * DiceObject instances for the faces on screen. The update returns a value from 0 to 5 on each
 * tick and -1 between ticks. It reports a stop when an allowed tap hits the first pool entry's
 * area. SetRoll ends the spin, hides every pool entry except the last, and shows the given index
 * there.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace FendeMex.TownMenu.CampFire.TravellingMerchantObjectReveal.HeroGacha.DiceRoller
{
	internal class RollingDice : GameObject
	{
		public RollingDice()
		{
			this.vLocation = new Vector2(712f, 450f);
			this.scale = 5f;
			this.DiceHistory = new List<DiceObject>();
			for (int i = 0; i < 20; i++)
			{
				DiceObject diceObject = new DiceObject();
				diceObject.scale = this.scale;
				diceObject.bActive = false;
				this.DiceHistory.Add(diceObject);
			}
			// Only the first entry starts visible, showing face 0.
			this.DiceHistory[0].Activate(0, false);
			this.HasStoppedRoll = false;
		}

		public void SetRoll(int Index)
		{
			// Once HasStoppedRoll is set, both the DiceObject updates and the face changes in
			// UpdateRollingDice stop.
			this.HasStoppedRoll = true;
			for (int i = 0; i < this.DiceHistory.Count - 1; i++)
			{
				this.DiceHistory[i].bActive = false;
			}
			this.DiceHistory[this.DiceHistory.Count - 1].Activate(Index, true);
		}

		public int UpdateRollingDice(float DeltaTime, out bool PlayerStoppedRoll, Player player, bool CanStopDice)
		{
			PlayerStoppedRoll = false;
			if (!this.HasStoppedRoll)
			{
				for (int i = 0; i < this.DiceHistory.Count; i++)
				{
					this.DiceHistory[i].UpdateDiceObject(DeltaTime);
				}
			}
			int result = -1;
			this.RollTimer += DeltaTime;
			if (this.RollTimer > 0.06f && !this.HasStoppedRoll)
			{
				this.RollTimer = 0f;
				int previousValue = this.LastFrameValue;
				// Redraws until the new value differs from the last one, so two ticks in a row
				// never show the same value.
				while (previousValue == this.LastFrameValue)
				{
					this.LastFrameValue = Game1.Rnd.Next(0, 9);
				}
				bool activatedOne = false;
				for (int j = 0; j < this.DiceHistory.Count; j++)
				{
					if (!this.DiceHistory[j].bActive && !activatedOne)
					{
						this.DiceHistory[j].Activate(this.LastFrameValue, false);
						DiceObject swapped = this.DiceHistory[this.DiceHistory.Count - 1];
						this.DiceHistory[this.DiceHistory.Count - 1] = this.DiceHistory[j];
						this.DiceHistory[j] = swapped;
					}
				}
				base.SetDrawOriginToCentre();
				// Rnd.Next(0, 9) gives 0 to 8. Values 0 to 5 are returned as drawn, while 6, 7 or
				// 8 are replaced by a fresh draw from 0 to 5. For example, a drawn 7 returns a new
				// value such as 2, while the face shown stays 7.
				if (this.LastFrameValue < 6)
				{
					result = this.LastFrameValue;
				}
				else
				{
					result = Game1.Rnd.Next(0, 6);
				}
			}
			// The hit test uses the first pool entry's rectangle size together with this object's
			// location and scale.
			if (CanStopDice && player.player.touchinput.MultiTouchTapArray[0].X > 0f && MathStuff.CheckPointCollision(true, this.vLocation, this.scale, DiceHistory[0].DrawRect.Width, DiceHistory[0].DrawRect.Height, player.player.touchinput.MultiTouchTapArray[0]))
			{
				// Setting X to -10000 consumes the tap, so later checks for X >= 0 treat the slot
				// as holding no tap.
				player.player.touchinput.MultiTouchTapArray[0].X = -10000f;
				PlayerStoppedRoll = true;
			}
			return result;
		}

		public void DrawRollingDice(SpriteBatch pointspritebatch, Vector2 Offset)
		{
			for (int i = 0; i < this.DiceHistory.Count; i++)
			{
				if (this.DiceHistory[i].bActive)
				{
					this.DiceHistory[i].DrawDiceObject(pointspritebatch, Offset + this.vLocation);
				}
			}
		}

		private List<DiceObject> DiceHistory;

		private float RollTimer;

		private bool HasStoppedRoll;

		private int LastFrameValue;
	}
}
