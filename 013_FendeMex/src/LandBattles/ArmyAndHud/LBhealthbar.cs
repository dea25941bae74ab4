/*
 * Represents one land-battle health bar: a frame sprite, a UI_Bar fill, and lerpers that slide the
 * whole bar sideways and, for the player's bar only, vertically. Its fill follows one of two
 * paths. SetTargetValue plus UpdateLBhealthbar step the fill toward a target at a fixed speed,
 * while SetValue_ForRevisedBattl sets the fill directly. The bar at 1024 minus CenterPoint mirrors
 * the other bar across a 1024-wide span, so with CenterPoint 100 the two bars sit at x 100 and
 * 924.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.GenericUI;
using FendeMex.LandBattles.LandBattleTutorials;
using SEngine;

namespace FendeMex.LandBattles.ArmyAndHud
{
	internal class LBhealthbar
	{
		private UI_Bar ExtraTroopshealthbar;

		private UI_Bar healthbar;

		public bool LerpingOff;

		private LerpHandler_Float lerper;

		/// <summary>
		/// Sign applied to the slide lerper value when drawing: -1 for the player bar and 1 for the
		/// enemy bar.
		/// </summary>
		private float OffsetMult;

		private float CurrentPercentage;

		public float TargetPercentage;

		private float LerpSpeed;

		public bool Complete;

		/// <summary>
		/// Counts update time spent at the target once stepping has reached it; SetTargetValue
		/// resets it when the target changes.
		/// </summary>
		public float HasBeenAtTargetValueForThisLong;

		/// <summary>
		/// Created only for the player bar, so UIBarLerpedOnSetPlayerBarPos must only be called on
		/// that bar.
		/// </summary>
		private LerpHandler_Float playerlerper;

		private GameObject Frame;

		/// <summary>
		/// Once set, the fill stays empty, because both the stepping path and
		/// SetValue_ForRevisedBattl skip SetFullness.
		/// </summary>
		private bool PlayerIsDead;

		private static float CenterPoint;

		public LBhealthbar(bool IsForEnemy)
		{
			PlayerIsDead = false;
			Frame = new GameObject();
			Frame.DrawRect = new Rectangle(262, 373, 36, 15);
			Frame.SetDrawOriginToCentre();
			Frame.scale = 3f;
			lerper = new LerpHandler_Float();
			lerper.SetLerp(true, -200f, 0f, 3f);
			if (!IsForEnemy)
			{
				playerlerper = new LerpHandler_Float();
				playerlerper.SetLerp(false, 0f, 0f, 3f);
			}
			float barX = LBhealthbar.CenterPoint;
			OffsetMult = -1f;
			if (IsForEnemy)
			{
				OffsetMult = 1f;
				barX = 1024f - barX;
				lerper.SetLerp(true, 200f, 0f, 3f);
			}
			healthbar = new UI_Bar(3f, new Vector2(30f, 10f), Game1.WHitePixelRect, new Vector2(barX, 35f), false, IsForEnemy);
			Frame.vLocation = new Vector2(barX, 35f);
			healthbar.SetFullness(1f, true);
			ColourData.SetGreenBar(healthbar);
			CurrentPercentage = 1f;
			LerpingOff = false;
			TargetPercentage = 1f;
		}

		public void SetPlayerDead()
		{
			PlayerIsDead = true;
			healthbar.SetFullness(0f, true);
		}

		/// <summary>
		/// The speed is fixed so that the fill covers the gap in LerpTime units of update time.
		/// Example: from 1 to 0.4 over 1 gives -0.6 per unit. Complete and the hold timer reset
		/// only when the value actually changes.
		/// </summary>
		public void SetTargetValue(float Target, float LerpTime)
		{
			TargetPercentage = Target;
			LerpSpeed = (TargetPercentage - CurrentPercentage) / LerpTime;
			if (CurrentPercentage != TargetPercentage)
			{
				Complete = false;
				HasBeenAtTargetValueForThisLong = 0f;
			}
		}

		public void SetValue_ForRevisedBattl(float Value)
		{
			CurrentPercentage = Value;
			if (!PlayerIsDead)
			{
				healthbar.SetFullness(CurrentPercentage, true);
			}
		}

		/// <summary>
		/// Every call starts the slide toward 512, so the caller has to check LerpingOff to avoid
		/// restarting it.
		/// </summary>
		public void LerpOff(bool IsForEnemy)
		{
			if (IsForEnemy)
			{
				OffsetMult = 1f;
			}
			lerper.SetLerp(false, 0f, 512f, 3f);
			LerpingOff = true;
		}

		/// <summary>
		/// BlockUpdateAutoLerp receives UseNewLandBattleSimulator from its caller. When that flag
		/// is on, the fill here stays still and moves only through SetValue_ForRevisedBattl, but
		/// the position lerpers still advance.
		/// </summary>
		public void UpdateLBhealthbar(float DeltaTime, bool AllowBarFullnessUpdate, bool BlockUpdateAutoLerp)
		{
			if (!BlockUpdateAutoLerp && AllowBarFullnessUpdate && !landBattkleTutorialManager.BlockFiringProjectiles_AndDoNotStartBattle)
			{
				if (CurrentPercentage != TargetPercentage)
				{
					bool wasAboveTarget = CurrentPercentage > TargetPercentage;
					CurrentPercentage += LerpSpeed * DeltaTime;
					// An overshoot is detected when the value changes sides of the target.
					// Example: 0.45 toward 0.4 at -0.6 with a step of 0.1 lands on 0.39, so it
					// snaps to 0.4 and is marked Complete.
					if (wasAboveTarget != CurrentPercentage > TargetPercentage || CurrentPercentage == TargetPercentage)
					{
						CurrentPercentage = TargetPercentage;
						Complete = true;
					}
					if (!PlayerIsDead)
					{
						healthbar.SetFullness(CurrentPercentage, true);
					}
				}
				else
				{
					HasBeenAtTargetValueForThisLong += DeltaTime;
				}
			}
			if (playerlerper != null)
			{
				playerlerper.UpdateLerpHandler(DeltaTime);
			}
			lerper.UpdateLerpHandler(DeltaTime);
		}

		public void UIBarLerpedOnSetPlayerBarPos(bool BarLerpedOn)
		{
			if (BarLerpedOn)
			{
				playerlerper.SetLerp(false, 0f, 170f, 3f);
			}
			else
			{
				playerlerper.SetLerp(false, 200f, 0f, 3f);
			}
		}

		public void DrawHealthBar(SpriteBatch pointspritebatch, Vector2 ExtraOffset)
		{
			float verticalOffset = 0f;
			if (playerlerper != null)
			{
				verticalOffset = playerlerper.Value;
			}
			// The frame and the fill share one offset: the horizontal slide times OffsetMult, the
			// vertical lerp (0 for the enemy bar) and the caller's extra offset.
			Frame.Draw(pointspritebatch, AssetContainer.UISheet, new Vector2(lerper.Value * OffsetMult, verticalOffset) + ExtraOffset);
			healthbar.DrawUI_Bar(pointspritebatch, new Vector2(lerper.Value * OffsetMult, verticalOffset) + ExtraOffset, AssetContainer.SpriteSheet, false, 1f);
		}

		static LBhealthbar()
		{
			LBhealthbar.CenterPoint = 100f;
		}
	}
}
