/*
 * Builds the enemy squad for the current location, stage, wave and squad index, then moves,
 * updates and draws it during a land battle. MakeNewEnemy fills three parallel lists in the same
 * unit order: the mob's characters, a LandBattleEnemy extra per character, and a weapon entry per
 * unit. Update and draw use the extra at index k with mob character k. While a boss cutscene is
 * active, the boss alone is updated and drawn through IGCManager, and the mob pauses. The static
 * strength and display name are set here for other code to read.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelCharacter;
using SEngine;
using System;
using System.Collections.Generic;
using FendeMex.BeachBattle.BattleSimulator;
using FendeMex.HeroInfo.HeroSpecials;
using FendeMex.LandBattles.igc;
using FendeMex.LandBattles.landBattleEnemyData;
using FendeMex.LandBattles.landBattleEnemyData.LandBattlrWaves;
using FendeMex.LandBattles.landBattleEnemyData.UnitTypes;
using FendeMex.LandBattles.LandBattleCombat.WorldScroll;
using FendeMex.LandBattles.LandBattleEnvironmentData;
using FendeMex.TownMenu;
using FendeMex.TownMenu.World;

namespace FendeMex.LandBattles.LandBattleCombat
{
	class EnemyArmyManager
	{
		public CharacterMobMovementController mobcontroller;

		/// <summary>
		/// Set on every MakeNewEnemy call from the combined strength of the spawned squad.
		/// </summary>
		internal static HeroSkillPrimaryType PrimaryStrengthForTheCurrentEnemySquad_UsedInBattleCalculator;

		internal static string CurrentEnemyDisplayName = "BARBARIANS";

		public List<Vector2Int> WeaponsHeldByThisSquad;
		public Army EnemySquadArmy;



		PixelCharacter.Character bossguy;




		/// <summary>
		/// Works out a squad's primary power without spawning it. It fills a throwaway Army the
		/// same way MakeNewEnemy fills the live one.
		/// </summary>
		internal static HeroSkillPrimaryType GetSquadToPrimaryPower(LandBattleEnemySquadSet squadset)
		{
			Army refDontTouch = new Army();
			refDontTouch.PVP_PrimaryUnit = new GenericAttackUnit();
			// For each unit entry, the unit count rises by the entry's size and that entry's
			// strength is merged once. For example, entries of 3 and 2 units give a total of 5 and
			// two Combine calls.
			for (int q = 0; q < squadset.UnitsForThisSquad.Count; q++)
			{
				for (int w = 0; w < squadset.UnitsForThisSquad[q].NumberOfUnitsOfThisTypeInSquad; w++)
				{
					refDontTouch.LANDBATTLE_TotalUnits_IncludingHeroes++;
				}
				refDontTouch.PrimaryUnit.Combine(LandBattleUnitStrength.GetLandBattleUnitSTrength(squadset.UnitsForThisSquad[q].unittype, squadset.UnitsForThisSquad[q].NumberOfUnitsOfThisTypeInSquad));
			}
			return refDontTouch.GettPrimaryStrength_FromPrimaryUnit();
		}


		/// <summary>
		/// One entry per spawned character, in the same order as the mob's MobGuys list.
		/// </summary>
		public List<LandBattleEnemy> landbattleenemyExtras;

		/// <summary>
		/// Spawns the squad at LandBattleLocationManager.CurrentSquadIndex from the wave picked by
		/// location, stage and current wave. It then sets its walk speeds and targets, and moves
		/// the location manager on to the next squad.
		/// </summary>
		public void MakeNewEnemy(Player player)
		{
			WeaponsHeldByThisSquad = new List<Vector2Int>();
			EnemySquadArmy = new Army();
			EnemySquadArmy.PVP_PrimaryUnit = new GenericAttackUnit();
			LandBattleUnitWave newwave = LandBattleWaveData.GetWave(LandBattleLocationManager.LandBattleLocation, LandBattleLocationManager.CurrentStageInLandBattle, WaveWrapManager.CurrentWave);


			List<PixelCharacter.Character> listcharactersthisarmy = new List<PixelCharacter.Character>();

			landbattleenemyExtras = new List<LandBattleEnemy>();

			LandBattleLocationManager.TotalSquadsInThisStage = newwave.Squads.Count;
			LandBattleLocationManager.TotalSquadsInThisStage = newwave.Squads.Count;
			for (int k = 0; k < newwave.Squads[LandBattleLocationManager.CurrentSquadIndex].UnitsForThisSquad.Count; k++)
			{
				// The name is taken from the squad, so every iteration writes the same value. A
				// squad with no unit entries leaves the previous name in place.
				CurrentEnemyDisplayName = LandBattleEnemySquadSet.GetSquadNameToString(newwave.Squads[LandBattleLocationManager.CurrentSquadIndex].squadname);
				for (int q = 0; q < newwave.Squads[LandBattleLocationManager.CurrentSquadIndex].UnitsForThisSquad[k].NumberOfUnitsOfThisTypeInSquad; q++)
				{
					PixelCharacter.Character newenemy = LandBattleEnemyUnitGFX.GetLandBattleEnemy(newwave.Squads[LandBattleLocationManager.CurrentSquadIndex].UnitsForThisSquad[k].unittype);

					listcharactersthisarmy.Add(newenemy);

					LandBattleEnemy unitwithspecialprops = new LandBattleEnemy(newwave.Squads[LandBattleLocationManager.CurrentSquadIndex].UnitsForThisSquad[k].unittype, newenemy);
					landbattleenemyExtras.Add(unitwithspecialprops);

					// Only the last unit of an entry flagged IsBossWillTalk becomes the boss. For
					// an entry of 4, that is q == 3. That unit starts the cutscene check and is
					// kept for IGC update and draw.
					if (newwave.Squads[LandBattleLocationManager.CurrentSquadIndex].UnitsForThisSquad[k].IsBossWillTalk)
					{
						if (newwave.Squads[LandBattleLocationManager.CurrentSquadIndex].UnitsForThisSquad[k].NumberOfUnitsOfThisTypeInSquad == q + 1)
						{
							IGCManager.SetIGC(newenemy, newwave.Squads[LandBattleLocationManager.CurrentSquadIndex].UnitsForThisSquad[k].unittype, player);
							bossguy = newenemy;
						}
					}

					EnemySquadArmy.LANDBATTLE_TotalUnits_IncludingHeroes++;

					// The weapon goes in X and Y starts at 0, one entry per spawned unit.
					WeaponsHeldByThisSquad.Add(new Vector2Int((int)LandBattleEnemyUnitData.GetThisEnemiesWeapon(newwave.Squads[LandBattleLocationManager.CurrentSquadIndex].UnitsForThisSquad[k].unittype), 0));
				}
				// Strength is merged once per unit entry, scaled by that entry's count, after its
				// units are spawned.
				EnemySquadArmy.PVP_PrimaryUnit.Combine(LandBattleUnitStrength.GetLandBattleUnitSTrength(newwave.Squads[LandBattleLocationManager.CurrentSquadIndex].UnitsForThisSquad[k].unittype, newwave.Squads[LandBattleLocationManager.CurrentSquadIndex].UnitsForThisSquad[k].NumberOfUnitsOfThisTypeInSquad));
			}

			PrimaryStrengthForTheCurrentEnemySquad_UsedInBattleCalculator = EnemySquadArmy.GettPrimaryStrength_FromPrimaryPVPUnit();

			// The final-squad flag is only ever set here, never cleared. It needs both the last
			// squad of the wave and a stage index one below TotalSubLevelsInThisStage.
			if (LandBattleLocationManager.CurrentSquadIndex == newwave.Squads.Count - 1)
			{
				if (LandBattleLocationManager.CurrentStageInLandBattle + 1 == LandBattleLocationManager.TotalSubLevelsInThisStage)
				{
					LandBattleLocationManager.IsFinalSquadInFanalSubLevel = true;
				}
			}

			for (int k = 0; k < listcharactersthisarmy.Count; k++)
			{
				listcharactersthisarmy[k].bActive = true;
				// The walk speed is scaled by a random factor of about 0.9 to 1.1, so the units
				// spread out instead of moving in lockstep.
				float rnd = Game1.Rnd.Next(900, 1100);
				rnd *= 0.001f;
				listcharactersthisarmy[k].WalkSpeed = WorldCameraController.ScrollSpeed * rnd;
				listcharactersthisarmy[k].WillWorldOffsetDraw = true;
			}

			mobcontroller = new CharacterMobMovementController(listcharactersthisarmy);

			// The squad's anchor lies 512 units (8 × 64) past the run space, measured from the
			// current world origin.
			float XamendmentForOffscreen = Sengine.WorldOriginandScale.X + WorldCameraController.RunSpace + 8f * 64f;
			// The mob is first positioned 256 units beyond the anchor with a width of 200 and the
			// flag set true. The call below then targets the anchor itself.
			mobcontroller.SetMobPositionTarget(new Vector2(XamendmentForOffscreen + 256f, 0f), 200f, true);

			// The spread depends on squad size: under 4 units gives 200, 4 to 9 gives 350, and 10
			// or more gives 450.
			int squadcombatspread = 200;
			if (listcharactersthisarmy.Count < 4)
			{
			}
			else if (listcharactersthisarmy.Count < 10)
			{
				squadcombatspread = 350;
			}
			else
			{
				squadcombatspread = 450;
			}
			mobcontroller.SetMobPositionTarget(new Vector2(XamendmentForOffscreen, 0f), squadcombatspread, false);
			if (IGCManager.IGC_IsActive)
			{
				// The boss stands half a spread in front of the anchor. With a spread of 350, it
				// stands 175 units before it.
				bossguy.TargetLocation.X = XamendmentForOffscreen - squadcombatspread * 0.5f;
			}

			// Called last, after every read of CurrentSquadIndex for this squad.
			LandBattleLocationManager.SquadJustSpawned_IncrementReadyForNextOne();
		}
		public void WalkOn()
		{

		}




		/// <summary>
		/// During a cutscene, mob movement and colour updates stop, but the extras still update.
		/// Flight and idle offsets therefore keep animating.
		/// </summary>
		public void UpdateEnemyArmyManager(float DeltaTime, Player player)
		{
			if (IGCManager.IGC_IsActive)
			{
				IGCManager.UpdateIGC(DeltaTime, bossguy, player);
			}
			else
			{
				if (mobcontroller != null)
				{
					mobcontroller.UpdateCharacterMobMovementController(DeltaTime, null);
					for (int k = 0; k < mobcontroller.MobGuys.Count; k++)
					{
						mobcontroller.MobGuys[k].UpdateColours(DeltaTime);
					}
				}
			}
			if (landbattleenemyExtras != null)
			{
				for (int k = 0; k < landbattleenemyExtras.Count; k++)
				{
					// Extras are paired with mob characters by index, so any extra beyond the
					// mob's count is skipped.
					if (k < mobcontroller.MobGuys.Count)
					{
						landbattleenemyExtras[k].UpdateCharacter(DeltaTime, 3f, mobcontroller.MobGuys[k]);
					}
				}
			}

		}
		/// <summary>
		/// During a cutscene, only the cutscene is drawn through the boss character. Otherwise the
		/// mob is drawn together with the extras list.
		/// </summary>
		public void DrawEnemyArmyManager(SpriteBatch pointspritebatch)
		{
			if (IGCManager.IGC_IsActive)
			{
				IGCManager.DrawIGC(pointspritebatch, bossguy);
			}
			else
			{
				if (mobcontroller != null)
				{
					mobcontroller.DrawCharacterMobMovementController(pointspritebatch, landbattleenemyExtras, null);
				}
			}
		}



	}
}
