/*
 * Drives a sea-serpent boss enemy: the constructor seeds a random bobbing oscillator and the
 * shared target-offset tables, InitializeBehavior attaches two fins and builds a fixed
 * twelve-entry cycle of states on the parent vehicle plus a separate death state, and Update runs
 * that cycle each frame. After a two-second start delay a state machine is created on the first
 * state; each time the current state reports finished, Update moves to the next list entry,
 * wrapping to zero. Several list entries are the same state objects, so their finished flags are
 * shared and must be reset on every advance. When health drops to zero the death animation
 * replaces the cycle, and once it finishes the vehicle is hidden and the boss zoom is cancelled.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Objects;
using System;
using System.Collections.Generic;
using System.Linq;
using FendeMex.Game;
using FendeMex.Game.Camera;
using FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior.VehicleStates.ActionList;
using FendeMex.Game.GameBoat;
using FendeMex.TownMenu;

namespace FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior.NewBehaviors.Serpent
{
	internal class EnemyVehicleSerpentBehaviour : EnemyVehicleBehaviorBase
	{
		public EnemyVehicleSerpentBehaviour()
		{
			this.m_Base = this;
			// Each frequency is a random integer 20–49 scaled by 0.01, so 0.20 to 0.49; both
			// amplitudes are twice the scene pixel scale.
			this.m_DualSinOscillator = new DualSinOscillator(Game1.Rnd.Next(20, 50) * 0.01f, Game1.Rnd.Next(20, 50) * 0.01f, SceneData.PixelScale * 2f, SceneData.PixelScale * 2f);
			this.CameraIsOut = false;
			this.BehaviorStartDelayTimer = 2f;
			this.HasSetUp = false;
			this.IsDead = false;
			this.IsDying = false;
			// The target tables are static and shared, so only the first serpent built fills them.
			if (!EnemyVehicleSerpentTargetLocData.HasSetUp)
			{
				EnemyVehicleSerpentTargetLocData.SetUpTargetPos();
			}
			this.HasZoomedOut = false;
			this.AttackCanLerp = false;
			this.currentStateIndex = 0;
			// An index of -1 never matches currentStateIndex, so no targeting or melee switch
			// fires until one is set.
			this.BehaviourIndexTargetOn = -1;
			this.BehaviourIndexTargetOff = -1;
			this.MeleeIndex = -1;
		}

		public override void InitializeBehavior(EnemyVehicle _Parent, ingame_BoatManager _BoatManager)
		{
			this.m_ParentReference = _Parent;
			this.HeadFin = new EnemyVehicleCosmeticPiece(ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_SERPENT, Vector3.Zero, 0, true, true);
			this.BodyFin = new EnemyVehicleCosmeticPiece(ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_SERPENT, Vector3.Zero, 1, true, false);
			if (this.m_ParentReference.m_vehicleCosmetics == null)
			{
				this.m_ParentReference.m_vehicleCosmetics = new List<EnemyVehicleCosmeticPiece>();
			}
			this.m_ParentReference.m_vehicleCosmetics.Add(this.HeadFin);
			this.m_ParentReference.m_vehicleCosmetics.Add(this.BodyFin);
			// SerpentData is static: only the first serpent to initialize creates it, and it is
			// built with true if any cosmetic on the parent has m_Index 0, otherwise false.
			if (EnemyVehicleSerpentBehaviour.m_SerpentData == null)
			{
				for (int i = 0; i < this.m_ParentReference.m_vehicleCosmetics.Count; i++)
				{
					if (this.m_ParentReference.m_vehicleCosmetics[i].m_Index == 0)
					{
						EnemyVehicleSerpentBehaviour.m_SerpentData = new SerpentData(true);
						this.HasSetUp = true;
					}
				}
				if (!this.HasSetUp)
				{
					EnemyVehicleSerpentBehaviour.m_SerpentData = new SerpentData(false);
					this.HasSetUp = true;
				}
			}
			if (this.m_ParentReference.m_vehicleStates == null)
			{
				this.m_ParentReference.m_vehicleStates = new List<EnemyVehicleState>();
			}
			// The resulting list order is 0 shoot from distance, 1 sink in back, 2 swim up, 3
			// rise, 4 melee, 5 sink, then rise/melee/sink twice more, twelve entries in all.
			this.m_ShootFromDistance = new ShootFromDistance(_BoatManager, ENEMY_VEHICLE_BODY_TYPE.ENEMY_VEHICLE_SERPENT_FAR, this.m_Base, 5, 2f, new Vector2(80f, 0f), new Vector2(30f, -150f), SerpentData.m_RiseFarAnimation.ToArray());
			this.m_ShootFromDistance.PauseOnFrame(6);
			this.m_ParentReference.m_vehicleStates.Add(this.m_ShootFromDistance);
			this.m_SinkWithSliceInBack = new SinkIntoSeaWithSlicing(ENEMY_VEHICLE_BODY_TYPE.ENEMY_VEHICLE_SERPENT, 0, this.m_Base, true, new Vector2(this.m_ParentReference.DrawRect.Width / 2, m_ParentReference.DrawRect.Height), SerpentData.m_AttackAnimation[0], 2f, false);
			this.m_ParentReference.m_vehicleStates.Add(this.m_SinkWithSliceInBack);
			this.m_SwimUp = new SwimUpToLocation(new Vector2(-160f, 0f), new Vector2(0f, -15f), _BoatManager, 1, this.m_Base, 0f, false);
			this.m_ParentReference.m_vehicleStates.Add(this.m_SwimUp);
			this.SetTargetable(2);
			this.m_RiseWithAnimation = new RiseFromSeaWithAnimation(ENEMY_VEHICLE_BODY_TYPE.ENEMY_VEHICLE_SERPENT_RISE, this.m_Base, true, 2f, SerpentData.m_RiseAnimation.ToArray());
			this.m_ParentReference.m_vehicleStates.Add(this.m_RiseWithAnimation);
			// The melee lerp is recomputed whenever the cycle advances onto index 3.
			this.MeleeLerpAtIndex(3);
			this.m_MeleeCharge = new MeleeChargeAtSpecificFrame(ENEMY_VEHICLE_BODY_TYPE.ENEMY_VEHICLE_SERPENT_MELEE, 4, 6, this.m_Base, true, 2f, 0f, SerpentData.m_AttackAnimation.ToArray());
			this.m_ParentReference.m_vehicleStates.Add(this.m_MeleeCharge);
			// BehaviourIndexTargetOn holds a single index, so this replaces the earlier 2 and
			// targeting switches on when the cycle reaches index 4.
			this.SetTargetable(4);
			this.m_SinkWithSlice = new SinkIntoSeaWithSlicing(ENEMY_VEHICLE_BODY_TYPE.ENEMY_VEHICLE_SERPENT, 0, this.m_Base, true, new Vector2(185f, 171f), SerpentData.m_RiseFarAnimation[1], 2f, false);
			this.m_SinkWithSlice.UseLerpForRise(0.1f, 0.2f, 2f);
			this.m_ParentReference.m_vehicleStates.Add(this.m_SinkWithSlice);
			// These entries reuse the same rise, melee and sink instances rather than new ones.
			this.m_ParentReference.m_vehicleStates.Add(this.m_RiseWithAnimation);
			this.m_ParentReference.m_vehicleStates.Add(this.m_MeleeCharge);
			this.m_ParentReference.m_vehicleStates.Add(this.m_SinkWithSlice);
			this.m_ParentReference.m_vehicleStates.Add(this.m_RiseWithAnimation);
			this.m_ParentReference.m_vehicleStates.Add(this.m_MeleeCharge);
			this.m_ParentReference.m_vehicleStates.Add(this.m_SinkWithSlice);
			// The death state lives in DyingState, outside the cycle list, so the index walk in
			// Update never reaches it.
			this.m_SinkDeathAnimation = new SinkIntoSeaWithAnimation(ENEMY_VEHICLE_BODY_TYPE.ENEMY_VEHICLE_SERPENT_DEATH, this.m_ParentReference, this.m_Base, false, 0f, SerpentData.m_DeathAnimation.ToArray());
			this.m_ParentReference.DyingState = new List<EnemyVehicleState>();
			this.m_ParentReference.DyingState.Add(this.m_SinkDeathAnimation);
			this.m_ParentReference.CurrentState = BehaviorList.BehaviorType.UnderSea;
			this.m_ParentReference.FlipTargetable(false);
			this.m_ParentReference.m_Health = 10f;
			this.m_ParentReference.SetHelth(ref this.m_ParentReference.m_Health);
			this.m_ParentReference.HighestObject = true;
			this.m_ParentReference.m_TextureToDraw = AssetContainer.SerpentFrames;
		}

		public override void Update(float deltaTime, ingame_BoatManager _BoatManager, EnemyVehicle _ParentVehicle, RevisedCameraManager revisedcamera)
		{
			// The boss zoom is requested once, on the first Update.
			if (!this.HasZoomedOut)
			{
				this.HasZoomedOut = true;
				revisedcamera.ZoomOutForBoss();
			}
			if (this.BehaviorStartDelayTimer > 0f)
			{
				this.BehaviorStartDelayTimer -= deltaTime * 1f;
			}
			else if (this.m_StateMachine == null)
			{
				this.m_StateMachine = new EnemyVehicleStateMachine(this.m_ShootFromDistance, this.m_ParentReference, _BoatManager);
			}
			if (!this.IsDead)
			{
				this.UpdateEssentielsBefore(deltaTime, _BoatManager);
				if (this.IsDying)
				{
					this.m_DeathBehaviorComponent.UpdateDeathBehavior(deltaTime);
				}
				// Once the death animation ends, the vehicle is made invisible and marked dead,
				// which routes later frames to the branch at the end of Update.
				if (this.m_SinkDeathAnimation.m_Finished)
				{
					this.m_ParentReference.fAlpha = 0f;
					this.m_ParentReference.fTargetAlpha = 0f;
					this.m_ParentReference.AnimationFinished = true;
					this.IsDead = true;
					revisedcamera.CancelZoomOutForBoss();
				}
				// The CurrentState check stops the death state from being restarted on every frame
				// while health stays at or below zero.
				if (this.m_ParentReference.m_Health <= 0f && this.m_ParentReference.CurrentState != BehaviorList.BehaviorType.SinkIntoSeaWithAnimation)
				{
					this.m_StateMachine.ChangeState(this.m_SinkDeathAnimation, _BoatManager);
					this.m_ParentReference.CurrentState = BehaviorList.BehaviorType.SinkIntoSeaWithAnimation;
					this.IsDying = true;
					this.SetDying(ENEMY_VEHICLE_BODY_TYPE.NONE, 0.5f, false);
					this.m_ParentReference.m_TextureToDraw = AssetContainer.WhaleFrames2;
				}
				if (this.m_ParentReference.m_vehicleStates[this.currentStateIndex].m_Finished)
				{
					// The flag is cleared because the same state object appears again later in the
					// list and would otherwise count as finished immediately.
					this.m_ParentReference.m_vehicleStates[this.currentStateIndex].m_Finished = false;
					this.currentStateIndex++;
					if (this.currentStateIndex < this.m_ParentReference.m_vehicleStates.Count)
					{
						this.m_ParentReference.CurrentState = this.m_ParentReference.m_vehicleStates[this.currentStateIndex].m_BehaviorType;
					}
					// After the last of the twelve entries the index wraps back to 0, the
					// shoot-from-distance state.
					if (this.currentStateIndex >= this.m_ParentReference.m_vehicleStates.Count)
					{
						this.currentStateIndex = 0;
					}
					if (this.currentStateIndex == this.BehaviourIndexTargetOn)
					{
						this.m_ParentReference.FlipTargetable(true);
					}
					if (this.currentStateIndex == this.BehaviourIndexTargetOff)
					{
						this.m_ParentReference.FlipTargetable(false);
					}
					if (this.currentStateIndex == this.MeleeIndex && this.AttackCanLerp)
					{
						// The lerp length is the horizontal gap between the serpent's X shifted
						// left by 500 and the target seat; for X 1200 and a seat at 300 it is
						// |1200 − 500 − 300| = 400, giving 0.4 as the third argument below.
						Vector2 endPos = _BoatManager.GetOccupiedSeatLocation(this.m_ParentReference.TargetIndex);
						float lerpDist = Math.Abs(this.m_ParentReference.vLocation.X - 500f - endPos.X);

						this.m_MeleeCharge.UseLerpForMelee(0.5f, 0.5f, lerpDist / 1000f);
					}
					this.m_StateMachine.ChangeState(this.m_ParentReference.m_vehicleStates[this.currentStateIndex], _BoatManager);
				}
				this.UpdateEssentielsAfter(deltaTime);
				return;
			}
			// Reached only when dead: alpha is pinned to zero every frame so the vehicle stays
			// hidden.
			this.m_ParentReference.fAlpha = 0f;
			this.m_ParentReference.fTargetAlpha = 0f;
		}

		public override void AfterBodyDraw(SpriteBatch _SpriteBatch, Vector2 _Offset, Vector2 _Scale, Vector2 _ParentPosition)
		{
		}

		public override void BeforeBodyDraw(SpriteBatch _SpriteBatch, Vector2 _Offset, Vector2 _Scale, Vector2 _ParentPosition)
		{
			if (this.m_SwimUp.m_SwimUp != null)
			{
				this.m_SwimUp.m_SwimUp.DrawSwimUpBehavior(_SpriteBatch, _Offset);
			}
		}

		/// <summary>
		/// Records the cycle index at which the parent becomes targetable; a later call replaces
		/// the earlier index.
		/// </summary>
		public void SetTargetable(int index)
		{
			this.BehaviourIndexTargetOn = index;
		}

		/// <summary>
		/// Records the cycle index at which the parent stops being targetable.
		/// </summary>
		public void SetUnTargetable(int index)
		{
			this.BehaviourIndexTargetOff = index;
		}

		/// <summary>
		/// Records the cycle index at which the melee charge gets its lerp set up, and enables that
		/// setup.
		/// </summary>
		public void MeleeLerpAtIndex(int index)
		{
			this.MeleeIndex = index;
			this.AttackCanLerp = true;
		}

		private void UpdateEssentielsBefore(float deltaTime, ingame_BoatManager _BoatManager)
		{
			if (!this.IsDead)
			{
				this.m_ParentReference.UpdateAnimation(deltaTime);
				this.m_ParentReference.UpdateColours(deltaTime);
				this.m_DualSinOscillator.UpdateDualSinOscillator(deltaTime);
				// The oscillator offset is scaled by the parent's scale and divided by 3, giving
				// the serpent its bobbing motion.
				this.m_ParentReference.m_Offset = this.m_DualSinOscillator.CurrentOffset * this.m_ParentReference.scale / 3f;
				if (this.m_StateMachine != null)
				{
					this.m_StateMachine.Update(deltaTime, _BoatManager);
				}
				if (this.m_SwimUp.m_SwimUp != null)
				{
					this.m_SwimUp.m_SwimUp.UpdateSwimUpBehavior(deltaTime);
				}
				// The target offset is looked up only for frames below the parent's frame count,
				// using the current frame and behaviour type.
				if (this.m_ParentReference.Frame < this.m_ParentReference.GetMaxFrames())
				{
					this.m_ParentReference.m_TargetAtOffset = EnemyVehicleSerpentTargetLocData.SerpentTargetPosition(this.m_ParentReference.Frame, this.m_ParentReference.CurrentState);
				}
				for (int i = 0; i < this.m_ParentReference.m_vehicleCosmetics.Count; i++)
				{
					this.m_ParentReference.m_vehicleCosmetics[i].UpdateColours(deltaTime);
				}
			}
		}

		/// <summary>
		/// Runs after the state change in Update, so the fins are updated with the state chosen
		/// this frame.
		/// </summary>
		private void UpdateEssentielsAfter(float deltaTime)
		{
			for (int i = 0; i < this.m_ParentReference.m_vehicleCosmetics.Count; i++)
			{
				this.m_ParentReference.m_vehicleCosmetics[i].Update(deltaTime, this.m_ParentReference, this.m_ParentReference.CurrentState);
			}
		}

		/// <summary>
		/// Shared by every serpent instance and created once by the first InitializeBehavior call.
		/// </summary>
		private static SerpentData m_SerpentData;

		private ShootFromDistance m_ShootFromDistance;

		private SwimUpToLocation m_SwimUp;

		private RiseFromSeaWithAnimation m_RiseWithAnimation;

		private MeleeChargeAtSpecificFrame m_MeleeCharge;

		private SinkIntoSeaWithAnimation m_SinkDeathAnimation;

		private SinkIntoSeaWithSlicing m_SinkWithSlice;

		private SinkIntoSeaWithSlicing m_SinkWithSliceInBack;

		private EnemyVehicleCosmeticPiece HeadFin;

		private EnemyVehicleCosmeticPiece BodyFin;

		/// <summary>
		/// Seconds left before the state machine is created; starts at 2.
		/// </summary>
		private float BehaviorStartDelayTimer;

		private bool HasSetUp;

		private bool IsDead;

		private bool IsDying;

		private bool HasZoomedOut;

		private bool AttackCanLerp;

		/// <summary>
		/// Position in the parent's m_vehicleStates list of the state now running.
		/// </summary>
		private int currentStateIndex;

		private int BehaviourIndexTargetOn;

		private int BehaviourIndexTargetOff;

		private int MeleeIndex;
	}
}
