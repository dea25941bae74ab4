/*
 * Maps the serpent's animation frame and current behaviour to an offset for its target point,
 * using static tables filled once by SetUpTargetPos. Rise and melee use per-frame lists, the sink,
 * background and under-sea behaviours all use a single (0, 0) entry, and any other behaviour
 * yields Vector2.Zero. The tables are null until SetUpTargetPos has run, so it must be called
 * before any lookup.
 */
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior.NewBehaviors.Serpent
{
	internal class EnemyVehicleSerpentTargetLocData
	{
		/// <summary>
		/// Rise frames index into an 8-entry list (frames 0–7) and melee frames into a 9-entry list
		/// (frames 0–8); a frame past those ends throws ArgumentOutOfRangeException from the list
		/// indexer. For example, melee on frame 2 returns (200, −400).
		/// </summary>
		public static Vector2 SerpentTargetPosition(int ParentFrame, BehaviorList.BehaviorType currentBehaviorType)
		{
			Vector2 Offset = Vector2.Zero;
			switch (currentBehaviorType)
			{
			case BehaviorList.BehaviorType.RiseFromSeaWithAnimation:
				Offset = EnemyVehicleSerpentTargetLocData.SerpentTargetPositionForRise[ParentFrame];
				break;
			case BehaviorList.BehaviorType.MeleeChargeAtSpecificFrame:
				Offset = EnemyVehicleSerpentTargetLocData.SerpentTargetPositionForMelee[ParentFrame];
				break;
			case BehaviorList.BehaviorType.SinkIntoSeaWithAnimation:
				// The death animation uses the first entry for every frame, not the frame number.
				Offset = EnemyVehicleSerpentTargetLocData.SerpentTargetPositionForSinkDeath[0];
				break;
			// These four behaviour types share the single entry of the slicing table, so they all
			// return (0, 0).
			case BehaviorList.BehaviorType.SinkIntoSeaWithSlicing:
				Offset = EnemyVehicleSerpentTargetLocData.SerpentTargetPositionForSinkSlicing[0];
				break;
			case BehaviorList.BehaviorType.FireFromBackGround:
				Offset = EnemyVehicleSerpentTargetLocData.SerpentTargetPositionForSinkSlicing[0];
				break;
			case BehaviorList.BehaviorType.SinkInBackGround:
				Offset = EnemyVehicleSerpentTargetLocData.SerpentTargetPositionForSinkSlicing[0];
				break;
			case BehaviorList.BehaviorType.UnderSea:
				Offset = EnemyVehicleSerpentTargetLocData.SerpentTargetPositionForSinkSlicing[0];
				break;
			}
			return Offset;
		}

		/// <summary>
		/// Sets HasSetUp first and then builds fresh lists, so a repeated call replaces the tables
		/// rather than appending to them.
		/// </summary>
		public static void SetUpTargetPos()
		{
			EnemyVehicleSerpentTargetLocData.HasSetUp = true;
			EnemyVehicleSerpentTargetLocData.SerpentTargetPositionForRise = new List<Vector2>();
			EnemyVehicleSerpentTargetLocData.SerpentTargetPositionForRise.Add(new Vector2(-200f, -50f));
			EnemyVehicleSerpentTargetLocData.SerpentTargetPositionForRise.Add(new Vector2(-250f, -90f));
			EnemyVehicleSerpentTargetLocData.SerpentTargetPositionForRise.Add(new Vector2(-330f, -300f));
			EnemyVehicleSerpentTargetLocData.SerpentTargetPositionForRise.Add(new Vector2(-200f, -500f));
			EnemyVehicleSerpentTargetLocData.SerpentTargetPositionForRise.Add(new Vector2(-110f, -500f));
			EnemyVehicleSerpentTargetLocData.SerpentTargetPositionForRise.Add(new Vector2(-200f, -500f));
			EnemyVehicleSerpentTargetLocData.SerpentTargetPositionForRise.Add(new Vector2(-200f, -500f));
			EnemyVehicleSerpentTargetLocData.SerpentTargetPositionForRise.Add(new Vector2(-200f, -500f));
			EnemyVehicleSerpentTargetLocData.SerpentTargetPositionForMelee = new List<Vector2>();
			EnemyVehicleSerpentTargetLocData.SerpentTargetPositionForMelee.Add(new Vector2(-200f, -500f));
			EnemyVehicleSerpentTargetLocData.SerpentTargetPositionForMelee.Add(new Vector2(-200f, -500f));
			EnemyVehicleSerpentTargetLocData.SerpentTargetPositionForMelee.Add(new Vector2(200f, -400f));
			EnemyVehicleSerpentTargetLocData.SerpentTargetPositionForMelee.Add(new Vector2(200f, -400f));
			EnemyVehicleSerpentTargetLocData.SerpentTargetPositionForMelee.Add(new Vector2(-230f, -500f));
			EnemyVehicleSerpentTargetLocData.SerpentTargetPositionForMelee.Add(new Vector2(-300f, -100f));
			EnemyVehicleSerpentTargetLocData.SerpentTargetPositionForMelee.Add(new Vector2(-300f, -100f));
			EnemyVehicleSerpentTargetLocData.SerpentTargetPositionForMelee.Add(new Vector2(-250f, -500f));
			EnemyVehicleSerpentTargetLocData.SerpentTargetPositionForMelee.Add(new Vector2(-200f, -500f));
			EnemyVehicleSerpentTargetLocData.SerpentTargetPositionForSinkSlicing = new List<Vector2>();
			EnemyVehicleSerpentTargetLocData.SerpentTargetPositionForSinkSlicing.Add(new Vector2(0f, 0f));
			EnemyVehicleSerpentTargetLocData.SerpentTargetPositionForSinkDeath = new List<Vector2>();
			EnemyVehicleSerpentTargetLocData.SerpentTargetPositionForSinkDeath.Add(new Vector2(0f, 0f));
		}

		public static List<Vector2> SerpentTargetPositionForRise;

		public static List<Vector2> SerpentTargetPositionForMelee;

		public static List<Vector2> SerpentTargetPositionForSinkSlicing;

		public static List<Vector2> SerpentTargetPositionForSinkDeath;

		/// <summary>
		/// Checked by the serpent constructor so the tables are filled only once for all serpents.
		/// </summary>
		public static bool HasSetUp = false;
	}
}
