/*
 * A static table of target offsets for the whale, looked up each frame by its behavior from the
 * current state and animation frame. SetUpTargetPos fills three lists and sets HasSetUp, and it
 * must run before WhaleTargetPosition is called. Rise, sink, under-sea and swim-away all map to
 * entry 1 of the rise list, which is (0, 0). MeleeStartUp and MeleeFinish are looked up by frame,
 * MoveToLocation uses fixed entry 7, and any other state gets Vector2.Zero.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior.VehicleStates;

namespace FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior.NewBehaviors.Whale
{
	class EnemyVehicleWhaleTargetLocData
	{

		public static List<Vector2> WhaleTargetPositionForRise;

		
		public static List<Vector2> WhaleTargetPositionForMeleeStartUp;

		public static List<Vector2> WhaleTargetPositionForMeleeFinish;

		/// <summary>
		/// Frames must stay within the list sizes: 0 to 8 for MeleeStartUp and 0 to 7 for
		/// MeleeFinish. A larger frame makes the List indexer throw ArgumentOutOfRangeException.
		/// </summary>
		public static Vector2 WhaleTargetPosition(int ParentFrame, BehaviorList.BehaviorType currentBehaviorType)
		{
			Vector2 Target = Vector2.Zero;

			switch (currentBehaviorType)
			{
				case BehaviorList.BehaviorType.RiseFromSeaWithSlicing:
					// Entry 0, (0, 150), is never read by this method.
					Target = WhaleTargetPositionForRise[1];
					break;

				case BehaviorList.BehaviorType.MeleeStartUp:
					Target = WhaleTargetPositionForMeleeStartUp[ParentFrame];
					break;

				case BehaviorList.BehaviorType.MoveToLocation:
					// During the charge, the last wind-up pose (index 7) is held rather than
					// following the animation frame.
					Target = WhaleTargetPositionForMeleeStartUp[7];
					break;

				case BehaviorList.BehaviorType.MeleeFinish:
					Target = WhaleTargetPositionForMeleeFinish[ParentFrame];
					break;

				case BehaviorList.BehaviorType.SinkIntoSeaWithSlicing:
					Target = WhaleTargetPositionForRise[1];
					break;

				case BehaviorList.BehaviorType.UnderSea:
					Target = WhaleTargetPositionForRise[1];
					break;

				case BehaviorList.BehaviorType.SwimAway:
					Target = WhaleTargetPositionForRise[1];
					break;

			}


			return Target;
		}
		public static bool HasSetUp = false;

		public static void SetUpTargetPos()
		{
			// Calling this again replaces the lists with new ones holding the same values.
			HasSetUp = true;
			WhaleTargetPositionForRise = new List<Vector2>();

			WhaleTargetPositionForRise.Add(new Vector2(0, 150));
			WhaleTargetPositionForRise.Add(new Vector2(0, 0));



			WhaleTargetPositionForMeleeStartUp = new List<Vector2>();
			WhaleTargetPositionForMeleeStartUp.Add(new Vector2(-100, -400));
			WhaleTargetPositionForMeleeStartUp.Add(new Vector2(-100, -400));
			WhaleTargetPositionForMeleeStartUp.Add(new Vector2(-100, -400));
			WhaleTargetPositionForMeleeStartUp.Add(new Vector2(-100, -400));
			WhaleTargetPositionForMeleeStartUp.Add(new Vector2(-100, -400));
			WhaleTargetPositionForMeleeStartUp.Add(new Vector2(-100, -400));
			WhaleTargetPositionForMeleeStartUp.Add(new Vector2(-100, -400));
			WhaleTargetPositionForMeleeStartUp.Add(new Vector2(-100, -400));
			WhaleTargetPositionForMeleeStartUp.Add(new Vector2(-100, -400));



			WhaleTargetPositionForMeleeFinish = new List<Vector2>();
			WhaleTargetPositionForMeleeFinish.Add(new Vector2(-100, -400));
			WhaleTargetPositionForMeleeFinish.Add(new Vector2(-100, -400));
			WhaleTargetPositionForMeleeFinish.Add(new Vector2(-100, -400));
			WhaleTargetPositionForMeleeFinish.Add(new Vector2(-100, -400));
			WhaleTargetPositionForMeleeFinish.Add(new Vector2(-100, -400));
			WhaleTargetPositionForMeleeFinish.Add(new Vector2(-100, -400));
			WhaleTargetPositionForMeleeFinish.Add(new Vector2(-100, -400));
			WhaleTargetPositionForMeleeFinish.Add(new Vector2(-100, -400));


		}

	}
}
