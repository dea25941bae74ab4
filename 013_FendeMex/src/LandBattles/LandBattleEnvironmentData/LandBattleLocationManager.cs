/*
 * Holds the shared static progress of the current land battle: the town, the stage, the squad
 * index within the stage, the loaded environment layout and the game-over flags. Starting from
 * scratch sets the stage to -1 and then opens a zone, whose increment brings the stage to 0. Each
 * new zone resets the squad index and loads that stage's layout.
 */
using System.Collections.Generic;
using FendeMex.Game.World.Data;
using FendeMex.HeroInfo.HeroSpecials;
using FendeMex.LandBattles.LandBattleEnvironmentData.LayoutData;
using FendeMex.LandBattles.ArmyAndHud;

namespace FendeMex.LandBattles.LandBattleEnvironmentData
{
	internal class LandBattleLocationManager
	{
		internal static TownName LandBattleLocation;

		internal static int CurrentSquadIndex;

		internal static int TotalSquadsInThisStage;

		internal static List<HeroSkillPrimaryType> SquadPrimaryPowers;

		internal static int CurrentStageInLandBattle;

		internal static LandBattleEnvironmentList Currentlandbattledata;

		internal static int TotalSubLevelsInThisStage;

		internal static bool GameIsOver;

		internal static bool PlayerLostGame;

		internal static bool IsFinalSquadInFanalSubLevel;

		internal static void StartNewLandBattleFromStart(TownName townname)
		{
			LandBattleLocationManager.IsFinalSquadInFanalSubLevel = false;
			LandBattleLocationManager.GameIsOver = false;
			LandBattleLocationManager.PlayerLostGame = false;
			LandBattleLocationManager.LandBattleLocation = townname;
			LandBattleLocationManager.CurrentStageInLandBattle = -1;
			LandBattleLocationManager.StartNewZoneInExistingLandbattle(true);
			LandBattleLocationManager.IsFinalSquadInFanalSubLevel = false;
		}

		/// <summary>
		/// The flag can only be raised here, never lowered, so an earlier true result stays true
		/// until StartNewLandBattleFromStart clears it.
		/// </summary>
		internal static bool SetGameOver()
		{
			if (LandBattleLocationManager.PlayerLostGame)
			{
				LandBattleLocationManager.GameIsOver = true;
			}
			else if (LandBattleLocationManager.IsFinalSquadInFanalSubLevel)
			{
				LandBattleLocationManager.GameIsOver = true;
			}
			return LandBattleLocationManager.GameIsOver;
		}

		/// <summary>
		/// Passing false reloads the current stage's layout without moving on, and still resets the
		/// squad index to 0.
		/// </summary>
		internal static void StartNewZoneInExistingLandbattle(bool AutomaticallyIncrementCurrentStage = true)
		{
			if (AutomaticallyIncrementCurrentStage)
			{
				LandBattleLocationManager.CurrentStageInLandBattle++;
			}
			LandBattleLocationManager.CurrentSquadIndex = 0;
			LandBattleLocationManager.Currentlandbattledata = LandBattleLayouts.GetThisEnvironment(LandBattleLocationManager.LandBattleLocation, LandBattleLocationManager.CurrentStageInLandBattle);
		}

		internal static void SquadJustSpawned_IncrementReadyForNextOne()
		{
			LandBattleLocationManager.CurrentSquadIndex++;
		}
	}
}
