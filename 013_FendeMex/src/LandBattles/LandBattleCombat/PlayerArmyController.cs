/*
 * Controls the player's land-battle army as one mob: its entry jump, its runs between fights, its
 * move to the combat position, and the extra vikings granted by battle-bar specials. Each run uses
 * a RunTimer. The timer's start turns the battle bar on, and its end sends the mob to the combat
 * spot. When the mob arrives, the static PlayerArmyIsReadyForCombat flag is set. StartRun or
 * ResumeRun must be called before updates do anything, because IsActive starts false.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelCharacter;
using PixelCharacter.Speech;
using SEngine;
using FendeMex.BeachBattle.BattleSimulator;
using FendeMex.BeachBattle.PVPBattleDisplay.ArmyBoatAndBattle;
using FendeMex.LandBattles.ArmyAndHud;
using FendeMex.LandBattles.LandBattleCombat.RunData;
using FendeMex.LandBattles.LandBattleCombat.WorldScroll;
using FendeMex.LandBattles.LandBattleEnvironmentData;
using FendeMex.LandBattles.LandBattleTutorials;
using FendeMex.LandBattles.Mounts;
using FendeMex.TownMenu;
using FendeMex.VikingCharacters;

namespace FendeMex.LandBattles.LandBattleCombat
{
	class PlayerArmyController
	{
		public CharacterMobMovementController Playerarmy;
		public int NormalVikingsInPlayerArmy;






		bool JumpingIntoBattle;
		RunTimer runtimer;
		/// <summary>
		/// The mob width used whenever the army stops at the run-space position.
		/// </summary>
		static int SpreadWidthForStopping = 200;
		bool IsActive;
		bool MovingToCombatPosition;
		internal static bool PlayerArmyIsReadyForCombat;

		bool WaveIsComplete;


		/// <summary>
		/// Counts vikings already added, so that each battle-bar spawn is handled exactly once.
		/// </summary>
		int NewVikingsAddedToArmyThroughBattleBarSpecials;

		/// <summary>
		/// The generator also fills NormalVikingsInPlayerArmy by reference. The mount manager wraps
		/// the same MobGuys list that the controller moves.
		/// </summary>
		public PlayerArmyController(Player player)
		{
			NewVikingsAddedToArmyThroughBattleBarSpecials = 0;
			MovingToCombatPosition = false;

			NormalVikingsInPlayerArmy = 0;
			if (player.playerarmy.armyinBoat == null)
			{
				player.playerarmy.armyinBoat = new Army();
			}
			player.playerarmy.armyinBoat.CheckLandBattleUnitCount(player);
			Playerarmy = new CharacterMobMovementController(ArmyPixelCharacterListGenerator.GetPlayerLandBattleArmy(player, ref NormalVikingsInPlayerArmy));
			mountsManager = new MountManager(Playerarmy.MobGuys);


			// The mob is placed at (-100, scaled -273) with the flag set true, then jumps to (230,
			// 0) from a height of -400. JumpingIntoBattle is cleared when the mob reports done.
			Playerarmy.SetMobPositionTarget(new Vector2(-100f, -273 * Sengine.ScreenRatioUpwardsMultiplier.Y), 100f, true);
			JumpingIntoBattle = true;
			Playerarmy.JumpToPosition(new Vector2(230f, 0f), 200f, -1, -400f);

			IsActive = false;
			PlayerArmyIsReadyForCombat = false;

			CheckPosTimer = 3f;

		}

		/// <summary>
		/// Overwrites the stored total with the count of active mob characters when the two differ.
		/// It does nothing when no attacking-group controller is given.
		/// </summary>
		public void VallidateUnitCount(AttackingGroupController playerAttackingGroupController, PlayerArmyHolder playerarmyholder)
		{
			if (playerAttackingGroupController != null)
			{
				int exactcounter = 0;
				for (int k = 0; k < Playerarmy.MobGuys.Count; k++)
				{
					if (Playerarmy.MobGuys[k].bActive)
					{
						exactcounter++;
					}
				}
				if (exactcounter != playerarmyholder.CurrentPlayerLandBattleArmyWithBuffs.LANDBATTLE_TotalUnits_IncludingHeroes)
				{
					playerarmyholder.CurrentPlayerLandBattleArmyWithBuffs.LANDBATTLE_TotalUnits_IncludingHeroes = exactcounter;
				}
			}

		}

		/// <summary>
		/// ResumeRun below calls StartRun(true) and replaces the timer that StartRun(false) just
		/// made. The run therefore starts with the 0.1 s resume delay.
		/// </summary>
		public void StartnewStageInExistingLevel()
		{
			Playerarmy.SetMobPositionTarget(new Vector2(Sengine.WorldOriginandScale.X - 300f, 0f), SpreadWidthForStopping, false);
			MovingToCombatPosition = false;
			Playerarmy.SetMobPositionTarget(new Vector2(-200f, 0f), 100f, true);
			JumpingIntoBattle = false;
			PlayerArmyIsReadyForCombat = false;

			StartRun(false);
			ResumeRun(false);
		}

		public void StartRun(bool IsResume = false)
		{
			runtimer = new RunTimer();
			IsActive = true;

			runtimer.StartRun(IsResume);
		}



		/// <summary>
		/// The newcomer walks at twice the enemies' random speed factor, so it can catch up. Its
		/// speech bubble stays up for 1.3 s, and during that time the periodic speed check is
		/// paused.
		/// </summary>
		private void AddVikingToExistingArmy()
		{
			Character newviking = GetViking.GetRandomViking(SceneData.PixelScale, true);
			newviking.SetTextureToUse(AssetContainer.PeopleSheet);
			newviking.bActive = true;
			float rnd = Game1.Rnd.Next(900, 1100);
			rnd *= 0.001f;
			newviking.WalkSpeed = WorldCameraController.ScrollSpeed * rnd * 2f;
			newviking.SayThis(AssetContainer.RevisedPixelFont, SpeechDirection.Left, AssetContainer.TextBoxTextSize, NewVikingTextGetter.GetnewVikingSpawnedIntroString(), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 1f);

			newviking.WillWorldOffsetDraw = true;

			bool Foundposition = false;
			// Only the first active character is used. The newcomer targets 10 units ahead of that
			// character's target.
			for (int k = 0; k < Playerarmy.MobGuys.Count; k++)
			{
				if (!Foundposition)
				{
					if (Playerarmy.MobGuys[k].bActive)
					{
						Foundposition = true;
						newviking.vLocation.X = Playerarmy.MobGuys[k].vLocation.X - 200f;
						newviking.TargetLocation.X = Playerarmy.MobGuys[k].TargetLocation.X + 10f;
					}
				}
			}


			// The start X is then set to 20 units left of the screen's left edge in world space.
			// Only the target taken from the loop remains.
			newviking.vLocation.X = RenderMath.TranslateScreenSpaceToWorldSpace(Vector2.Zero).X - 20f;


			IsSpeaking = true;
			SpeechTimer = 1.3f;
			Playerarmy.AddUnitToExistingMob(newviking);
		}
		bool IsSpeaking;
		float SpeechTimer;


		/// <summary>
		/// The army is retargeted to the run-space stop unless the wave is complete and this was
		/// the final squad of the final sub-level.
		/// </summary>
		public void ResumeRun(bool _WaveIsComplete)
		{
			WaveIsComplete = _WaveIsComplete;
			StartRun(true);

			if (!(_WaveIsComplete && LandBattleLocationManager.IsFinalSquadInFanalSubLevel))
			{
				Playerarmy.SetMobPositionTarget(new Vector2(Sengine.WorldOriginandScale.X + WorldCameraController.RunSpace, 0f), SpreadWidthForStopping, false);
			}

			PlayerArmyIsReadyForCombat = false;
		}
		public int GetNumberOfAliveCharacters()
		{
			int HowmanyAliveInLandBattle = 0;
			for (int k = 0; k < Playerarmy.MobGuys.Count; k++)
			{
				if (Playerarmy.MobGuys[k].bActive)
				{
					HowmanyAliveInLandBattle++;
				}
			}
			return HowmanyAliveInLandBattle;
		}
		/// <summary>
		/// The out flags report the frame on which the battle bar should appear, and the frame on
		/// which the run ends and the bar should go.
		/// </summary>
		public void UpdatePlayerArmyController(float DeltaTime, out bool ActivateBarNow, out bool DeactivateBarNow)
		{
			ActivateBarNow = false;
			DeactivateBarNow = false;
			if (IsActive)
			{
				if (IsSpeaking)
				{
					SpeechTimer -= DeltaTime;
					if (SpeechTimer <= 0f)
					{
						DeactivateAllSpeech();
					}
				}
				else
				{
					// Run speeds are rechecked every 3 s, and only while no speech bubble is open.
					CheckPosTimer -= DeltaTime;
					if (CheckPosTimer < 0f)
					{
						CheckPosTimer = 3f;
						ArmyPixelCharacterListGenerator.CheckRunSpeedsInLandBattle(Playerarmy.MobGuys);
					}

				}

				// Once the wave is complete, the run timer no longer ticks, so neither bar flag is
				// raised.
				if (!WaveIsComplete)
				{
					DeactivateBarNow = runtimer.UpdateRunTimer(DeltaTime, out ActivateBarNow);
				}


				if (DeactivateBarNow)
				{
					Playerarmy.SetMobPositionTarget(new Vector2(Sengine.WorldOriginandScale.X + WorldCameraController.RunSpace, 0f), SpreadWidthForStopping, false);
					MovingToCombatPosition = true;
				}


				bool IsDone = Playerarmy.UpdateCharacterMobMovementController(DeltaTime, mountsManager);

				// Reaching the target after the run timer ended marks the army ready for combat.
				// The same arrival clears the jump-in state.
				if (IsDone)
				{
					if (MovingToCombatPosition)
					{
						MovingToCombatPosition = false;
						PlayerArmyIsReadyForCombat = true;
						DeactivateAllSpeech();
					}
					if (JumpingIntoBattle)
					{
						JumpingIntoBattle = false;
					}
				}



				// An idle mob that is neither heading to combat nor ready is given a target 1000
				// units past the world origin, so it keeps running.
				if (IsDone && !MovingToCombatPosition && !PlayerArmyIsReadyForCombat)
				{
					Playerarmy.SetMobPositionTarget(new Vector2(Sengine.WorldOriginandScale.X + 1000f, 0f), 200f, false);
				}


				// At most one viking is added per frame, until the count matches the battle bar's
				// spawn total.
				if (FendeMex.LandBattles.BattleBar.BattleBarIcons.CurrentBattleIconStatus.ExtraVikingsSpawned > NewVikingsAddedToArmyThroughBattleBarSpecials)
				{
					NewVikingsAddedToArmyThroughBattleBarSpecials++;
					AddVikingToExistingArmy();
				}


			}

		}
		/// <summary>
		/// Each character that is still speaking has its walk speed halved, which undoes the
		/// doubled speed given to new vikings, and its text box is closed.
		/// </summary>
		public void DeactivateAllSpeech()
		{
			if (IsSpeaking)
			{
				IsSpeaking = false;

				for (int k = 0; k < Playerarmy.MobGuys.Count; k++)
				{
					if (Playerarmy.MobGuys[k].IsSpeaking)
					{
						Playerarmy.MobGuys[k].WalkSpeed *= 0.5f;
						Playerarmy.MobGuys[k].StopTalkingAndCloseTextBox(true);
					}
				}
			}
		}

		float CheckPosTimer;

		MountManager mountsManager;
		public void DrawPlayerArmyController(SpriteBatch pointspritebatch)
		{
			Playerarmy.DrawCharacterMobMovementController(pointspritebatch, null, mountsManager);
		}
	}
}
