/*
 * Shows the stage counter once a wave has started, and on StartedWave loads that wave's squads
 * into LandBattleLocationManager's static fields. Until StartedWave sets IsAvtive, both update and
 * draw do nothing.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Game.World.Data;
using FendeMex.HeroInfo.HeroSpecials;
using FendeMex.LandBattles.landBattleEnemyData.LandBattlrWaves;
using FendeMex.LandBattles.LandBattleCombat;
using FendeMex.LandBattles.LandBattleEnvironmentData;
using FendeMex.TownMenu.RoutePicker;
using SEngine;

namespace FendeMex.LandBattles.ArmyAndHud
{
	internal class WaveDisplay
	{
		private LerpHandler_Float lerper;

		private GameObject TxtObject;

		private bool IsAvtive;

		public WaveDisplay()
		{
			this.TxtObject = new GameObject();
			this.TxtObject.scale = AssetContainer.TextScaleSix;
			this.TxtObject.vLocation = new Vector2(900f, 700f);
			this.TxtObject.SetAllColours(0.9f, 0.9f, 0.9f);
			this.lerper = new LerpHandler_Float();
			this.lerper.SetLerp(true, 300f, 0f, 3f);
		}

		/// <summary>
		/// The wave is looked up by the current route town, the given stage and
		/// RouteSelectionManager.CurrentWave. The list of squad powers is rebuilt in squad order,
		/// so index i matches squad i.
		/// </summary>
		public void StartedWave(int Stage)
		{
			this.IsAvtive = true;
			LandBattleUnitWave landBattleUnitWave = LandBattleWaveData.GetWave((TownName)RouteSelectionManager.GetIndexForTown(), Stage, RouteSelectionManager.CurrentWave);
			LandBattleLocationManager.TotalSquadsInThisStage = landBattleUnitWave.Squads.Count;
			LandBattleLocationManager.SquadPrimaryPowers = new List<HeroSkillPrimaryType>();
			for (int i = 0; i < landBattleUnitWave.Squads.Count; i++)
			{
				LandBattleLocationManager.SquadPrimaryPowers.Add(EnemyArmyManager.GetSquadToPrimaryPower(landBattleUnitWave.Squads[i]));
			}
		}

		public void CompletedBattleAgainstSquad()
		{
		}

		public void UpdateWaveDisplay(float DeltaTime)
		{
			if (this.IsAvtive)
			{
				this.lerper.UpdateLerpHandler(DeltaTime);
			}
		}

		public void DrawWaveDisplay(SpriteBatch pointspritebarch)
		{
			if (this.IsAvtive)
			{
				// The stage index counts from zero, so 1 is added for display. Example: stage 0 of
				// 3 reads "1/3".
				TextFunctions.DrawTextWithDropShadow((LandBattleLocationManager.CurrentStageInLandBattle + 1).ToString() + "/" + LandBattleLocationManager.TotalSubLevelsInThisStage.ToString(), this.TxtObject.scale, this.TxtObject.vLocation, this.TxtObject.GetColour(), this.TxtObject.fAlpha, AssetContainer.PixelFont, pointspritebarch, false, false);
			}
		}
	}
}
