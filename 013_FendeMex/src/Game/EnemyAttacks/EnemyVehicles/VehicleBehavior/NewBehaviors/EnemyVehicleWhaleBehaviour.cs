/*
 * Runs the whale boss as a loop of action objects that it chains by polling their m_Finished flags
 * in Update. The loop goes swim up, rise, melee wind-up, charge, melee finish, sink, then back to
 * swim up. After death, a sink leads instead to a rise and a swim away, and then the death
 * component takes over. The state machine is created only after a two-second start delay,
 * beginning with the swim-up action. DamageReaction drains a per-charge sub-health and may push
 * the whale back during the charge. Update counts the knockback down, then restores a leftward
 * velocity of -50 on the following frame.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Objects;
using FendeMex.Game.Camera;
using FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior.NewBehaviors.Whale;
using FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior.VehicleStates.ActionList;
using FendeMex.Game.GameBoat;
using FendeMex.TownMenu;

namespace FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior.NewBehaviors
{
	internal class EnemyVehicleWhaleBehaviour : EnemyVehicleBehaviorBase
	{
		private DualSinOscillator m_DualSinOscillator;
		private EnemyVehicleStateMachine m_StateMachine;
		private List<Rectangle> m_AttackAnimation;
		private List<Rectangle> m_AttackAnimationFinish;

		private EnemyVehicleBehaviorBase m_Base;

		private WhaleData m_WhaleDate;
		private SwimUpToLocation m_SwimUp;

		private Vector2 m_Displacement = new Vector2(200, -75);

		private RiseFromSeaWithSlicing m_RiseWithSlice;

		private MeleePrepAndFinish m_MeleeStart;

		private MoveToLocation m_MeleeActual;


		private MeleePrepAndFinish m_MeleeFinish;

		private SinkIntoSeaWithSlicing m_SinkWithSlice;


		private RiseFromSeaWithSlicing m_RiseWithSliceAfterDeath;

		private MoveToLocation m_SwimAwayAfterDeath;

		private static WhaleData m_WhaleData;

		EnemyVehicleCosmeticPiece WhaleMouthCosmetic;
		EnemyVehicleCosmeticPiece WhaleArmorCosmetic;
		EnemyVehicleCosmeticPiece WhaleHarnessCosmetic;

		/// <summary>
		/// Counts down from 2 s set in the constructor, and the state machine stays null until it
		/// reaches zero.
		/// </summary>
		float BehaviorStartDelayTimer;

		/// <summary>
		/// Cooldown for the strong knockback, set to 5 s each time one is used.
		/// </summary>
		float TimerUntilNextLargeKnockBack;

		/// <summary>
		/// Cooldown for the weak knockback, set to 2 s each time one is used.
		/// </summary>
		float TimerUntilNextSmallKnockBack;

		/// <summary>
		/// Seconds until the next sample of the whale's position into ThresholdPosition, restarted
		/// at 5 s after each sample.
		/// </summary>
		float TimeTillNextThresholdGrab;

		bool CanDoLargeKnockBack;

		bool SubHealthIsActive;

		bool IsCompeltelyDead;

		bool CanDie;

		bool HasZoomedOut;

		public bool CanReturnToNormalSpeed = false;

		Vector2 ThresholdPosition;


		bool IsKnockedBack;

		float KnockbackTimer;

		public EnemyVehicleWhaleBehaviour()
		{
			m_Base = this;

			SetHasAttacked(false);

			m_ParentReference = null;

			// Both rates are random values scaled by 0.01, so each whale sways differently, and
			// the offset is divided by 3 and scaled before use in Update.
			m_DualSinOscillator = new DualSinOscillator(Game1.Rnd.Next(20, 50) * 0.01f,
				Game1.Rnd.Next(20, 50) * 0.01f,
				SceneData.PixelScale * 1f,
				SceneData.PixelScale * 1f);
			if (m_WhaleDate == null) m_WhaleDate = new WhaleData();

			// The target table is static and shared, so only the first whale constructed fills it,
			// and it must be filled before Update queries it each frame.
			if (!EnemyVehicleWhaleTargetLocData.HasSetUp) EnemyVehicleWhaleTargetLocData.SetUpTargetPos();

			BehaviorStartDelayTimer = 2f;

			HasZoomedOut = false;

			m_WhaleData = new WhaleData();
		}


		public override void InitializeBehavior(EnemyVehicle _Parent, ingame_BoatManager _BoatManager)
		{
			m_ParentReference = _Parent;


			m_SwimUp = new SwimUpToLocation(Vector2.Zero, Vector2.Zero, _BoatManager, 1, m_Base);


			m_RiseWithSlice = new RiseFromSeaWithSlicing(ENEMY_VEHICLE_BODY_TYPE.ENEMY_VEHICLE_WHALE, 174, this, true, 2f);
			m_RiseWithSlice.UseLerpForRise(.5f, 0.1f, 1f);

			m_MeleeStart = new MeleePrepAndFinish(ENEMY_VEHICLE_BODY_TYPE.ENEMY_VEHICLE_WHALE_ATTACK, this, Vector2.Zero, BehaviorList.BehaviorType.MeleeStartUp, WhaleData.m_AttackAnimation.ToArray());

			m_MeleeActual = new MoveToLocation(this, new Vector2(-50, 0), Vector2.Zero);

			m_MeleeFinish = new MeleePrepAndFinish(ENEMY_VEHICLE_BODY_TYPE.ENEMY_VEHICLE_WHALE_ATTACK_FINISH, this, new Vector2(155, 174), BehaviorList.BehaviorType.MeleeFinish, WhaleData.m_AttackAnimationFinish.ToArray(), true, 2, true, 2f);


			m_SinkWithSlice = new SinkIntoSeaWithSlicing(ENEMY_VEHICLE_BODY_TYPE.ENEMY_VEHICLE_WHALE, 0, this, true, Vector2.Zero, new Rectangle(0, 0, 240, 174), 2f, true);
			m_SinkWithSlice.UseLerpForRise(0.05f, 0.5f, 2f);

			m_RiseWithSliceAfterDeath = new RiseFromSeaWithSlicing(ENEMY_VEHICLE_BODY_TYPE.ENEMY_VEHICLE_WHALE, 174, this);
			m_RiseWithSliceAfterDeath.UseLerpForRise(0.5f, 0.1f, 1f);
			m_SwimAwayAfterDeath = new MoveToLocation(this, new Vector2(500, 0), new Vector2(3000, 0));
			// A water line of 0 matches the Y of 0 the whale is snapped to before each sink.
			m_ParentReference.WaterLineForVehicle = 0;

			WhaleMouthCosmetic = new EnemyVehicleCosmeticPiece(ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_WHALE, Vector3.Zero, 0);
			WhaleArmorCosmetic = new EnemyVehicleCosmeticPiece(ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_WHALE, Vector3.Zero, 1, false, true);
			WhaleHarnessCosmetic = new EnemyVehicleCosmeticPiece(ENEMY_VEHICLE_TYPE.ENEMY_VEHICLE_WHALE, Vector3.Zero, 2, true, false);

			if (m_ParentReference.m_vehicleCosmetics == null) m_ParentReference.m_vehicleCosmetics = new List<EnemyVehicleCosmeticPiece>();

			// The armor piece is not added to the parent's list, so Update positions and updates
			// it directly, and the hiding loop after a sink does not touch it.
			m_ParentReference.m_vehicleCosmetics.Add(WhaleMouthCosmetic);
			m_ParentReference.m_vehicleCosmetics.Add(WhaleHarnessCosmetic);


			// Starting UnderSea makes the target lookup return the rise table's entry until the
			// actions begin.
			m_ParentReference.CurrentState = BehaviorList.BehaviorType.UnderSea;


			CanDoLargeKnockBack = false;

			IsCompeltelyDead = false;

			m_ParentReference.m_Health = 100;

			m_ParentReference.SetHelth(ref m_ParentReference.m_Health);
			// This value refills m_SubHealth each time a charge begins.
			m_ParentReference.m_SubHealthSave = 10;

			TimeTillNextThresholdGrab = 5f;

			// No threshold until the first grab, so the first lunge can be knocked back.
			ThresholdPosition = new Vector2(float.MaxValue, 0);

			m_ParentReference.HighestObject = true;

			CanDie = true;

			m_ParentReference.m_TextureToDraw = AssetContainer.WhaleFrames;
		}

		public override void Update(float deltaTime, ingame_BoatManager _BoatManager, EnemyVehicle _ParentVehicle, RevisedCameraManager revisedcamera)
		{
			if (!HasZoomedOut)
			{
				revisedcamera.ZoomOutForBoss();
				HasZoomedOut = true;
			}


			WhaleMouthCosmetic.UpdateColours(deltaTime);
			WhaleArmorCosmetic.UpdateColours(deltaTime);
			WhaleHarnessCosmetic.UpdateColours(deltaTime);
			// With a 2 s delay at 0.02 s per frame, the state machine is created on about frame
			// 101, starting in the swim-up action.
			if (BehaviorStartDelayTimer > 0) BehaviorStartDelayTimer -= 1f * deltaTime;
			else
			{
				if (m_StateMachine == null) m_StateMachine = new EnemyVehicleStateMachine(m_SwimUp, m_ParentReference, _BoatManager);
			}


			m_ParentReference.UpdateAnimation(deltaTime);
			m_ParentReference.UpdateColours(deltaTime);

			m_DualSinOscillator.UpdateDualSinOscillator(deltaTime);

			WhaleMouthCosmetic.vLocation = m_ParentReference.vLocation;
			WhaleArmorCosmetic.vLocation = m_ParentReference.vLocation;
			WhaleHarnessCosmetic.vLocation = m_ParentReference.vLocation;

			// The sway offset is scaled by the parent's scale and cut to a third before being
			// applied as the draw offset.
			m_ParentReference.m_Offset = m_DualSinOscillator.CurrentOffset * m_ParentReference.scale /3;


			m_ParentReference.m_TargetAtOffset = EnemyVehicleWhaleTargetLocData.WhaleTargetPosition(m_ParentReference.Frame, m_ParentReference.CurrentState);


			if (m_StateMachine != null) m_StateMachine.Update(deltaTime, _BoatManager);

			if (m_SwimUp.m_SwimUp != null) m_SwimUp.m_SwimUp.UpdateSwimUpBehavior(deltaTime);


			// Each finished block switches to the next action and clears the flag it read, so
			// every transition fires only once per completion.
			if (m_SwimUp.m_Finished)
			{
				m_ParentReference.CurrentState = BehaviorList.BehaviorType.RiseFromSeaWithSlicing;
				m_StateMachine.ChangeState(m_RiseWithSlice, _BoatManager);
				m_SwimUp.m_Finished = false;
				m_ParentReference.FlipTargetable(true);
				// Riders are made targetable together with the whale as it surfaces.
				for (int i = 0; i < m_ParentReference.m_vehicleRiders.Count; i++)
				{
					m_ParentReference.m_vehicleRiders[i].FlipTargetable(true);
				}
				m_ParentReference.IsRising = true;
			}

			if (m_RiseWithSlice.m_Finished)
			{
				m_ParentReference.CurrentState = BehaviorList.BehaviorType.MeleeStartUp;
				m_StateMachine.ChangeState(m_MeleeStart, _BoatManager);
				m_RiseWithSlice.m_Finished = false;
				m_ParentReference.IsRising = false;
			}


			// Entering the charge refills sub-health, and SubHealthIsActive lets the check further
			// down end the charge early.
			if (m_MeleeStart.m_Finished)
			{
				m_ParentReference.CurrentState = BehaviorList.BehaviorType.MoveToLocation;
				m_StateMachine.ChangeState(m_MeleeActual, _BoatManager);
				m_MeleeStart.m_Finished = false;

				m_ParentReference.FlipTargetable(true);

				m_ParentReference.m_SubHealth = m_ParentReference.m_SubHealthSave;
				SubHealthIsActive = true;
			}

			if (m_MeleeActual.m_Finished)
			{
				m_ParentReference.CurrentState = BehaviorList.BehaviorType.MeleeFinish;
				m_StateMachine.ChangeState(m_MeleeFinish, _BoatManager);
				m_MeleeActual.m_Finished = false;
				m_ParentReference.FlipTargetable(false);

				SubHealthIsActive = false;
			}

			// Y is snapped to 0 so the sink starts from the water line.
			if (m_MeleeFinish.m_Finished)
			{
				m_ParentReference.CurrentState = BehaviorList.BehaviorType.SinkIntoSeaWithSlicing;

				m_ParentReference.vLocation.Y = 0;

				m_StateMachine.ChangeState(m_SinkWithSlice, _BoatManager);
				m_ParentReference.FlipTargetable(false);
				m_MeleeFinish.m_Finished = false;
			}

			// Cosmetics in the parent's list are hidden with an empty draw rectangle while the
			// whale is under water.
			if (m_SinkWithSlice.m_Finished)
			{
				foreach (EnemyVehicleCosmeticPiece item in m_ParentReference.m_vehicleCosmetics)
				{
					item.DrawRect = Rectangle.Empty;
				}

				m_ParentReference.CurrentState = BehaviorList.BehaviorType.UnderSea;

				if (!IsCompeltelyDead) m_StateMachine.ChangeState(m_SwimUp, _BoatManager);
				else
				{
					m_ParentReference.CurrentState = BehaviorList.BehaviorType.RiseFromSeaWithSlicing;
					// Once dead, the whale resurfaces 160 units to the left, facing right, before
					// swimming away.
					m_ParentReference.vLocation.X -= 160;
					m_ParentReference.m_IsFacingLeft = false;
					m_StateMachine.ChangeState(m_RiseWithSliceAfterDeath, _BoatManager);
				}
				m_SinkWithSlice.m_Finished = false;
			}

			if (!CanDoLargeKnockBack)
			{
				if (TimerUntilNextLargeKnockBack > 0) TimerUntilNextLargeKnockBack -= 1f * deltaTime;
				else
				CanDoLargeKnockBack = true;
			}

			if (m_RiseWithSliceAfterDeath.m_Finished)
			{
				m_ParentReference.CurrentState = BehaviorList.BehaviorType.SwimAway;
				m_StateMachine.ChangeState(m_SwimAwayAfterDeath, _BoatManager);
				m_SwimAwayAfterDeath.MovingAway = true;
				m_RiseWithSliceAfterDeath.m_Finished = false;
			}

			// After the swim away, the whale is made invisible and the death component starts with
			// 0.5 s, and the boss zoom is undone.
			if (m_SwimAwayAfterDeath.m_Finished)
			{
				m_SwimAwayAfterDeath.m_Finished = false;

				m_ParentReference.fAlpha = m_ParentReference.fTargetAlpha = 0f;


				m_DeathBehaviorComponent.Initialize(m_ParentReference, 0.5f);

				revisedcamera.CancelZoomOutForBoss();
			}


			// This flag is raised at the end of the knockback block below, so the -50 velocity is
			// applied on the following Update.
			if (CanReturnToNormalSpeed)
			{

				CanReturnToNormalSpeed = false;

				m_ParentReference.m_Velocity.X = -50;


			}

			// ThresholdPosition is relative to the boat, like vLocation, so the two are compared
			// directly.
			if (TimeTillNextThresholdGrab > 0) TimeTillNextThresholdGrab -= 1f * deltaTime;
			else
			{

				// The threshold only ever moves left: it keeps the smallest X sampled so far, and
				// DamageReaction allows knockback only when the whale is further left than that.
				if (m_ParentReference.vLocation.X < ThresholdPosition.X)
				{
					ThresholdPosition = m_ParentReference.vLocation;
				}

				TimeTillNextThresholdGrab = 5f;
			}

			if (TimerUntilNextSmallKnockBack > 0) TimerUntilNextSmallKnockBack -= 1f * deltaTime;



			// If sub-health reaches zero during a charge, the charge is cut short and the whale
			// sinks. Because the flag is cleared here, this happens once per charge.
			if (SubHealthIsActive)
			{
				if (m_ParentReference.m_SubHealth <= 0)
				{
					m_ParentReference.CurrentState = BehaviorList.BehaviorType.SinkIntoSeaWithSlicing;
					m_ParentReference.FlipTargetable(false);
					m_StateMachine.ChangeState(m_SinkWithSlice, _BoatManager);

					SubHealthIsActive = false;
				}

			}

			// Clearing CanDie makes death trigger only once, and IsCompeltelyDead routes the end
			// of this sink to the death rise instead of another swim up.
			if (m_ParentReference.m_Health <= 0 && CanDie)
			{
				m_ParentReference.CurrentState = BehaviorList.BehaviorType.SinkIntoSeaWithSlicing;

				m_StateMachine.ChangeState(m_SinkWithSlice, _BoatManager);

				IsCompeltelyDead = true;

				m_ParentReference.FlipTargetable(false);

				m_SinkWithSlice.m_UseLerpForSink = false;

				CanDie = false;
			}




			WhaleMouthCosmetic.Update(deltaTime, m_ParentReference, m_ParentReference.CurrentState);
			WhaleArmorCosmetic.Update(deltaTime, m_ParentReference, m_ParentReference.CurrentState);
			WhaleHarnessCosmetic.Update(deltaTime, m_ParentReference, m_ParentReference.CurrentState);

			// When the timer ends, acceleration and velocity are zeroed, and normal speed returns
			// on the next frame through CanReturnToNormalSpeed.
			if(IsKnockedBack)
			{

				if (KnockbackTimer > 0) KnockbackTimer -= 1f * deltaTime;
				else
				{
					IsKnockedBack = false;

					m_ParentReference.m_Acceleration.X = 0;
					m_ParentReference.m_Velocity = Vector2.Zero;
					CanReturnToNormalSpeed = true;
				}


			}
		}

		public override void AfterBodyDraw(SpriteBatch _SpriteBatch, Vector2 _Offset, Vector2 _Scale, Vector2 _ParentPosition)
		{
		}

		public override void BeforeBodyDraw(SpriteBatch _SpriteBatch, Vector2 _Offset, Vector2 _Scale, Vector2 _ParentPosition)
		{
			if (m_SwimUp.m_SwimUp != null) m_SwimUp.m_SwimUp.DrawSwimUpBehavior(_SpriteBatch, _Offset);
		}

		/// <summary>
		/// Damage here only lowers sub-health. For example, with a sub-health of 10, hits of 4, 4
		/// and 4 leave -2, and the next Update sinks the whale. Knockback applies only during the
		/// charge and only past the threshold. The strong push is used if its 5 s cooldown is over,
		/// otherwise the weak push is used if its 2 s cooldown is over.
		/// </summary>
		public override void DamageReaction(float damageReceived, BehaviorList.BehaviorType myCurrentState)
		{
			m_ParentReference.m_SubHealth -= damageReceived;

			if (myCurrentState == BehaviorList.BehaviorType.MoveToLocation)
			{
				if(m_ParentReference.vLocation.X < ThresholdPosition.X)
				{

					if (CanDoLargeKnockBack)
					{
						TimerUntilNextLargeKnockBack = 5f;
						CanDoLargeKnockBack = false;
						Knockback(200f, 0.5f);

					}else
					if (TimerUntilNextSmallKnockBack <= 0)
					{

						Knockback(60, 0.5f);
						TimerUntilNextSmallKnockBack = 2;
					}
				}
			}
		}


		/// <summary>
		/// Sets a positive X acceleration for the given number of seconds, and Update counts
		/// KnockbackTimer down and then stops the whale.
		/// </summary>
		public void Knockback(float KnockBackSpeed, float KnockBackTimeLength)
		{
			m_ParentReference.m_Acceleration.X = KnockBackSpeed;
			KnockbackTimer = KnockBackTimeLength;

			IsKnockedBack = true;
		}
	}
}
