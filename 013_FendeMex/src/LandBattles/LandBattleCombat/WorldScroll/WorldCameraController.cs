/*
 * Scrolls the world origin right at ScrollSpeed, with a short ease-in after each resume. When a
 * combat stop is set, it eases down to that stop. The squad index and total from
 * LandBattleLocationManager decide whether a resume continues the stage or ends it.
 */
using Microsoft.Xna.Framework;
using SEngine;
using FendeMex.LandBattles.LandBattleEnvironmentData;
using FendeMex.LandBattles.LandBattleTutorials;

namespace FendeMex.LandBattles.LandBattleCombat.WorldScroll
{
	class WorldCameraController
	{
		/// <summary>
		/// Both values are static, so the army code reads them to place units and scale walk
		/// speeds.
		/// </summary>
		internal static float RunSpace = 100f;
		internal static float ScrollSpeed;

		bool CameraIStoppingForBattle;
		bool CameraIsStartingMovingForBattle;



		float CameraAccelerationMultiplier;


		public WorldCameraController()
		{
			CameraIStoppingForBattle = false;
			ScrollSpeed = 220f;
			CameraAccelerationMultiplier = 1f;
			StageIsComplete = false;
		}

		public void ResetForNextStageInExistingBattle()
		{
			StageIsComplete = false;
		}

		public void SetUpOnTutorial()
		{
			if (landBattkleTutorialManager.BlockRunTimer_ForEndlessnessForTutorial)
			{
				if (LandBattleLocationManager.CurrentStageInLandBattle == 1)
				{
					CameraIStoppingForBattle = false;
				}
			}
		}

		public void SetNextCombatPosition()
		{
			CameraIStoppingForBattle = true;
			// The camera stops 256 units past the run space, measured from the current origin.
			CombatStopPostion = Sengine.WorldOriginandScale.X + RunSpace + 256f;
		}
		bool StageIsComplete;
		float CombatStopPostion;
		/// <summary>
		/// Returns true, and freezes scrolling, once every squad in the stage is used up. Otherwise
		/// it clears the stop and restarts the ease-in from zero.
		/// </summary>
		public bool ResumeRun()
		{
			if (LandBattleLocationManager.CurrentSquadIndex < LandBattleLocationManager.TotalSquadsInThisStage)
			{
				CameraAccelerationMultiplier = 0f;
				CameraIStoppingForBattle = false;
				StageIsComplete = false;
			}
			else
			{
				StageIsComplete = true;
			}

			return StageIsComplete;
		}

		public void UpdateWorldCameraController(float DeltaTime)
		{
			float RunSlowdownMultiplier = 1f;
			if (!StageIsComplete)
			{
				if (CameraAccelerationMultiplier < 1f)
				{
					// The ease-in ramps from 0 to 1 over 0.5 s.
					CameraAccelerationMultiplier += DeltaTime * 2f;

					if (CameraAccelerationMultiplier > 1f)
					{
						CameraAccelerationMultiplier = 1f;
					}
				}
				if (CameraIStoppingForBattle)
				{
					if (Sengine.WorldOriginandScale.X > CombatStopPostion)
					{
						Sengine.WorldOriginandScale.X = CombatStopPostion;
						RunSlowdownMultiplier = 0f;
					}
					else
					{
						float Distancelefttogo = CombatStopPostion - Sengine.WorldOriginandScale.X;
						// Within 128 units of the stop, the speed scales down with distance. For
						// example, 64 units left gives half speed.
						if (Distancelefttogo < 128f)
						{
							RunSlowdownMultiplier = Distancelefttogo / 128f;
						}
					}
				}
				Sengine.WorldOriginandScale.X += DeltaTime * ScrollSpeed * RunSlowdownMultiplier * CameraAccelerationMultiplier;

				// The target origin is kept equal to the scrolled origin.
				Sengine.TargetWorldOriginandScale.X = Sengine.WorldOriginandScale.X;
			}

		}


	}
}
