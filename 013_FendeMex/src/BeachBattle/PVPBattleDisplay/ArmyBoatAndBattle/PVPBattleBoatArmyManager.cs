/*
 * Runs the player's and the opponent's armies through one beach raid. The constructor fills the
 * boat's seats with player heroes and standard vikings, and places enemy characters at random x
 * positions in the enemy range. InitAttackParams must run before the ATTACK phase, because it
 * builds the two AttackingGroupControllers that target each other's lists. The public state field
 * is the requested phase: UpdatePVPBattleBoatArmyManager notices when it differs from
 * currentState, hands the current phase over and moves on, from waiting in the boat through
 * unboarding, attacking, celebrating and reboarding to the boat returning. Deaths become
 * FallFromBoatController animations, which are updated and drawn alongside both render groups.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelCharacter;
using FendeMex.Boats;
using FendeMex.Game;
using FendeMex.Game.GameBoat.BoatArmy.Behavior;
using FendeMex.Game.ParticleSystems;
using FendeMex.Game.WaterSplashSystem;
using FendeMex.HeroInfo;
using FendeMex.LandBattles.LandBattleCombat;
using FendeMex.PVPRaid.Oponent;
using FendeMex.TownMenu;
using FendeMex.VikingCharacters;
using FendeMex.Weapons;
using SEngine;

namespace FendeMex.BeachBattle.PVPBattleDisplay.ArmyBoatAndBattle;

internal class PVPBattleBoatArmyManager
{
	private const float CELEBRATION_DURATION = 2f;

	/// <summary>
	/// 0 means the current phase has not started, 1 that it is running, and 2 that it must hand
	/// over to the requested state on this update.
	/// </summary>
	private int innerState = 0;

	/// <summary>
	/// The phase actually being run; it lags state until the phase's handover step copies it.
	/// </summary>
	private PVPArmyState currentState;

	/// <summary>
	/// X holds the left bound and Y the right bound of an x range on the beach, not a position.
	/// </summary>
	private Vector2 PLAYER_GATHERPOSX;

	private Vector2 ENEMY_GATHERPOSX;

	private Boat boatRef;

	/// <summary>
	/// The requested phase, set by outside callers or by the ATTACK, DONE_ATTACKING and
	/// RETURN_TO_BOAT phases when they finish.
	/// </summary>
	public PVPArmyState state;

	private BoatUnboardingManager unboardingManager;

	private BoatBoardingManager boardingManager;

	private AttackingGroupController playerAttackingGroupController;

	private AttackingGroupController enemyAttackingGroupController;

	private List<Character> vikings;

	private List<Character> enemies;

	private List<PVPBattleCharacterRenderGroup> vikingRenderGroup;

	private List<PVPBattleCharacterRenderGroup> enemyRenderGroup;

	private List<FallFromBoatController> fallingControllers;

	private float celebrationElapsed = 0f;

	/// <summary>
	/// Latched true once the player's side finishes; after that, enemy deaths from the player's
	/// controller are no longer applied.
	/// </summary>
	private bool playerAttackDone = false;

	private bool enemyAttackDone = false;

	private bool IsDraw;

	/// <summary>
	/// Set by LaunchVikings; while true, the player's render groups are not drawn, and only their
	/// fall controllers show them.
	/// </summary>
	private bool HACKYBool_ADDEDBYJAMESForNemesisBattle_CHINNYSHOULDFIXIT;

	/// <summary>
	/// Static count of non-hero vikings seated by the latest constructor call.
	/// </summary>
	internal static int TotalStandardVikingsUsedInPlaerArmy;

	public PVPBattleBoatArmyManager(Player player, Boat arrivalBoat)
	{
		HACKYBool_ADDEDBYJAMESForNemesisBattle_CHINNYSHOULDFIXIT = false;
		currentState = (state = PVPArmyState.WAITING_TO_JUMP_OUT_OF_BOAT_AND_ASSEMBLE);
		boatRef = arrivalBoat;
		fallingControllers = new List<FallFromBoatController>();
		vikingRenderGroup = new List<PVPBattleCharacterRenderGroup>();
		enemyRenderGroup = new List<PVPBattleCharacterRenderGroup>();
		ParticleSystemControllerManager.Singleton.Reset();
		WaterSplashManagerWorld.Singleton.Reset();
		vikings = new List<Character>();
		// Seats take heroes first, in HeroesForPVP order, then standard vikings while base camp
		// still has units, and any other seats stay empty. Example: 6 seats, 2 heroes and 3 camp
		// units give 2 heroes and 3 vikings.
		int seatCount = boatRef.GetSeatPositions().Count;
		int standardVikingsUsed = 0;
		TotalStandardVikingsUsedInPlaerArmy = 0;
		for (int i = 0; i < seatCount; i++)
		{
			if (i < player.herostatusinfo.HeroesForPVP.Count)
			{
				Texture2D spriteSheetUsedForPortrait = AssetContainer.PeopleSheet;
				// The last argument picks the evolved portrait when the hero's evolution level is
				// 1, and the ref argument returns the sheet to draw that portrait with.
				Character character = new Character(HeroData.GetHeroPortraitRectangle((HEROTYPE)player.herostatusinfo.HeroesForPVP[i], ref spriteSheetUsedForPortrait, player.herostatusinfo.herostatuses[player.herostatusinfo.HeroesForPVP[i]].GetEvolutionLevel() == 1), Game1.Rnd, SceneData.PixelScale, 150f, 0.5f, isTired: false, 4, 0.08f);
				AddVikingToPlayerArmy(character, spriteSheetUsedForPortrait);
				continue;
			}
			if (player.playerarmy.getCurrentTotalUnitsInBaseCamp() - standardVikingsUsed > 0)
			{
				standardVikingsUsed++;
				Character viking = GetViking.GetRandomViking(SceneData.PixelScale, useWorldOffsetDraw: true);
				AddVikingToPlayerArmy(viking, AssetContainer.PeopleSheet);
			}
		}
		TotalStandardVikingsUsedInPlaerArmy = standardVikingsUsed;
		unboardingManager = new BoatUnboardingManager(vikings, arrivalBoat);
		boardingManager = new BoatBoardingManager(vikings, arrivalBoat);
		// The player range is 10 to 350 units past the landing point and the enemy range 480 to
		// 800, so the two armies gather in separate stretches.
		PLAYER_GATHERPOSX = new Vector2(BeachBattleManager.ArmyLandingPoint.X + 10f, BeachBattleManager.ArmyLandingPoint.X + 350f);
		ENEMY_GATHERPOSX = new Vector2(BeachBattleManager.ArmyLandingPoint.X + 480f, BeachBattleManager.ArmyLandingPoint.X + 800f);
		enemies = new List<Character>();
		for (int j = 0; j < OponentManager.currentoponent.NumberOfSeatsInThisBoat; j++)
		{
			Texture2D PeopleSheet = AssetContainer.PeopleSheet;
			Character enemy;
			if (j < OponentManager.currentoponent.HerosAndLevels.Count)
			{
				// The hero type comes from the X component, and a Z of 1 selects the evolved
				// portrait.
				enemy = new Character(HeroData.GetHeroPortraitRectangle((HEROTYPE)OponentManager.currentoponent.HerosAndLevels[j].X, ref PeopleSheet, OponentManager.currentoponent.HerosAndLevels[j].Z == 1), Game1.Rnd, SceneData.PixelScale, 150f, 0.5f, isTired: false, 4, 0.08f);
				enemy.WillWorldOffsetDraw = true;
			}
			else
			{
				enemy = GetViking.GetRandomViking(SceneData.PixelScale, useWorldOffsetDraw: true);
			}
			// Only the first (opponent heroes + opponent's remaining normal vikings) seats get
			// an enemy on the beach; other enemies built here are discarded.
			if (j < OponentManager.currentoponent.HerosAndLevels.Count + OponentManager.currentoponent.TotalNormalVikingsLeft)
			{
				// Current and target location share a random x within the enemy range at y 0;
				// vLocation is then moved 1 to the right of the target before one update step of
				// 0.017 seconds.
				enemy.vLocation = (enemy.TargetLocation = new Vector2(ENEMY_GATHERPOSX.X + (float)Game1.Rnd.NextDouble() * (ENEMY_GATHERPOSX.Y - ENEMY_GATHERPOSX.X), 0f));
				enemy.vLocation.X += 1f;
				enemy.UpdateCharacter(0.017f);
				enemy.bActive = true;
				enemies.Add(enemy);
				enemyRenderGroup.Add(new PVPBattleCharacterRenderGroup(enemy, PeopleSheet));
			}
		}
	}

	/// <summary>
	/// Every player character is sent falling and greyed out; the render groups are disabled and,
	/// through the flag set below, no longer drawn, though they are still updated.
	/// </summary>
	public void LaunchVikings()
	{
		for (int i = 0; i < vikingRenderGroup.Count; i++)
		{
			FallFromBoatController fallFromBoatController = new FallFromBoatController(vikingRenderGroup[i].characterRef, 60f);
			fallFromBoatController.START_TRAIL_COLOR = Color.OrangeRed;
			fallFromBoatController.FallOffBoat();
			fallingControllers.Add(fallFromBoatController);
			vikingRenderGroup[i].Disable();
			vikingRenderGroup[i].characterRef.SetAllColours(0.5f, 0.5f, 0.5f);
		}
		HACKYBool_ADDEDBYJAMESForNemesisBattle_CHINNYSHOULDFIXIT = true;
	}

	/// <summary>
	/// Each controller must leave the other side's surviving count alive: the player's controller
	/// leaves remainingEnemyUnitsAlive enemies standing, and the enemy's leaves
	/// remainingPlayerUnitsAlive vikings. Weapons come from each side's equipped weapons.
	/// </summary>
	public void InitAttackParams(int remainingPlayerUnitsAlive, int remainingEnemyUnitsAlive, bool _IsDraw, Player player)
	{
		Logger.Print("!!!!!!!!" + remainingPlayerUnitsAlive + " " + remainingEnemyUnitsAlive);
		playerAttackingGroupController = new AttackingGroupController(vikings, enemies, remainingEnemyUnitsAlive);
		playerAttackingGroupController.PopulateWeaponList(player.inventory.weaponsInventory.CurrelyEquippedWeaponIndexes);
		enemyAttackingGroupController = new AttackingGroupController(enemies, vikings, remainingPlayerUnitsAlive);
		enemyAttackingGroupController.PopulateWeaponList(OponentManager.currentoponent.OpponentInventory.weaponsInventory.CurrelyEquippedWeaponIndexes);
		IsDraw = _IsDraw;
	}

	/// <summary>
	/// Each phase follows one pattern: innerState 0 does one-time setup and moves to 1, and 1 runs
	/// the phase every update. State 2 is forced at the top whenever state has changed; it adopts
	/// the new state and resets to 0, so the next phase begins on the following update.
	/// </summary>
	public void UpdatePVPBattleBoatArmyManager(float DeltaTime)
	{
		if (currentState != state)
		{
			innerState = 2;
		}
		switch (currentState)
		{
		// Keeps the vikings locked to the boat until an outside caller changes state.
		case PVPArmyState.WAITING_TO_JUMP_OUT_OF_BOAT_AND_ASSEMBLE:
			if (innerState == 0)
			{
				innerState = 1;
			}
			if (innerState == 1)
			{
				unboardingManager.LockVikingsToBoat();
			}
			if (innerState == 2)
			{
				currentState = state;
				innerState = 0;
			}
			break;
		// Unboarding starts toward the player x range, and this phase ends only when an outside
		// caller changes state.
		case PVPArmyState.JUMP_OUT_AND_ASSEMBLE_ARMY:
			if (innerState == 0)
			{
				unboardingManager.StartUnboarding(PLAYER_GATHERPOSX.X, PLAYER_GATHERPOSX.Y);
				innerState = 1;
			}
			if (innerState == 1)
			{
				unboardingManager.UpdateBoatUnboardingManager(DeltaTime);
			}
			if (innerState == 2)
			{
				currentState = state;
				innerState = 0;
			}
			break;
		case PVPArmyState.ATTACK:
		{
			if (innerState == 0)
			{
				playerAttackingGroupController.StartAttack();
				enemyAttackingGroupController.StartAttack();
				innerState = 1;
			}
			if (innerState == 1)
			{
				// Unboarding keeps being updated while both sides fight.
				unboardingManager.UpdateBoatUnboardingManager(DeltaTime);
				bool playerFinished = playerAttackingGroupController.UpdateAttackingGroupController(DeltaTime, out var deathTargets);
				bool enemyFinished = enemyAttackingGroupController.UpdateAttackingGroupController(DeltaTime, out var deathTargets2);
				// While the enemy side is down to one fighter and that fighter still has vikings
				// to kill, the player's kills from this update are not applied and the player is
				// not marked finished. The enemy's counts gate the player's deaths here, and the
				// player's counts gate the enemy's deaths below.
				bool holdDeaths = enemyAttackingGroupController.GetNumberOfCharactersAlive() == 1 && enemyAttackingGroupController.GetRemainingOpponentsToKill() > 0;
				if (!holdDeaths && !playerAttackDone)
				{
					foreach (Character target in deathTargets)
					{
						FallFromBoatController fallFromBoatController = new FallFromBoatController(target, 60f);
						fallFromBoatController.START_TRAIL_COLOR = Color.OrangeRed;
						fallFromBoatController.FallOffBoat();
						fallingControllers.Add(fallFromBoatController);
						target.bActive = false;
						target.SetAllColours(0.5f, 0.5f, 0.5f);
					}
				}
				else
				{
					playerFinished = false;
				}
				holdDeaths = playerAttackingGroupController.GetNumberOfCharactersAlive() == 1 && playerAttackingGroupController.GetRemainingOpponentsToKill() > 0;
				if (!holdDeaths && !enemyAttackDone)
				{
					foreach (Character target2 in deathTargets2)
					{
						FallFromBoatController fallFromBoatController2 = new FallFromBoatController(target2, 60f);
						fallFromBoatController2.START_TRAIL_COLOR = Color.OrangeRed;
						fallFromBoatController2.FallOffBoat();
						fallingControllers.Add(fallFromBoatController2);
						target2.bActive = false;
						target2.SetAllColours(0.5f, 0.5f, 0.5f);
					}
				}
				else
				{
					enemyFinished = false;
				}
				// In a draw, the fight ends as soon as each side is down to one character.
				if (IsDraw && playerAttackingGroupController.GetNumberOfCharactersAlive() == 1 && enemyAttackingGroupController.GetNumberOfCharactersAlive() == 1)
				{
					playerFinished = true;
					enemyFinished = true;
				}
				if (!playerAttackDone && playerFinished)
				{
					playerAttackDone = true;
				}
				if (!enemyAttackDone && enemyFinished)
				{
					enemyAttackDone = true;
				}
				// Both flags latch, so the fight ends once each side has finished at least once.
				if (playerAttackDone && enemyAttackDone)
				{
					state = PVPArmyState.DONE_ATTACKING;
				}
			}
			if (innerState == 2)
			{
				playerAttackingGroupController.StopAttack();
				enemyAttackingGroupController.StopAttack();
				currentState = state;
				innerState = 0;
			}
			break;
		}
		// Projectiles in flight keep updating, but the deaths they return are discarded here; once
		// more than 2 seconds pass, return to the boat is requested.
		case PVPArmyState.DONE_ATTACKING:
			if (innerState == 0)
			{
				innerState = 1;
			}
			if (innerState == 1)
			{
				celebrationElapsed += DeltaTime;
				playerAttackingGroupController.UpdateAttackingGroupController(DeltaTime, out var _);
				enemyAttackingGroupController.UpdateAttackingGroupController(DeltaTime, out var _);
				if (celebrationElapsed > 2f)
				{
					state = PVPArmyState.RETURN_TO_BOAT;
				}
			}
			if (innerState == 2)
			{
				currentState = state;
				innerState = 0;
			}
			break;
		// Requests BOAT_RETURNS once the boarding manager reports that boarding is complete.
		case PVPArmyState.RETURN_TO_BOAT:
			if (innerState == 0)
			{
				innerState = 1;
				boardingManager.StartBoarding();
			}
			if (innerState == 1)
			{
				playerAttackingGroupController.UpdateAttackingGroupController(DeltaTime, out var _);
				enemyAttackingGroupController.UpdateAttackingGroupController(DeltaTime, out var _);
				if (boardingManager.UpdateBoatBoardingManager(DeltaTime))
				{
					state = PVPArmyState.BOAT_RETURNS;
				}
			}
			if (innerState == 2)
			{
				currentState = state;
				innerState = 0;
			}
			break;
		// Keeps the boarded vikings locked to the boat; only an outside caller ends this phase.
		case PVPArmyState.BOAT_RETURNS:
			if (innerState == 0)
			{
				innerState = 1;
			}
			if (innerState == 1)
			{
				playerAttackingGroupController.UpdateAttackingGroupController(DeltaTime, out var _);
				enemyAttackingGroupController.UpdateAttackingGroupController(DeltaTime, out var _);
				boardingManager.LockVikingsToBoat();
			}
			if (innerState == 2)
			{
				currentState = state;
				innerState = 0;
			}
			break;
		}
		// Runs after every phase, with falls at 1.5 times normal speed; a 0.016 second frame
		// advances them by 0.024 seconds.
		foreach (FallFromBoatController fallingController in fallingControllers)
		{
			fallingController.UpdateFallFromBoatController(DeltaTime * 1.5f);
		}
		foreach (PVPBattleCharacterRenderGroup renderGroup in vikingRenderGroup)
		{
			renderGroup.UpdateCharacterRenderGroup(DeltaTime);
		}
		foreach (PVPBattleCharacterRenderGroup renderGroup2 in enemyRenderGroup)
		{
			renderGroup2.UpdateCharacterRenderGroup(DeltaTime);
		}
		CharacterWaterSplashManager.GetInstance().UpdateCharacterWaterSplashManager(DeltaTime);
	}

	/// <summary>
	/// Marks the character active, sets its sheet, and registers it both in the list the attack
	/// controllers target and in a drawn render group.
	/// </summary>
	private void AddVikingToPlayerArmy(Character PlayerHero_OrViking, Texture2D DrawWithThisTexture)
	{
		PlayerHero_OrViking.bActive = true;
		PlayerHero_OrViking.WillWorldOffsetDraw = true;
		PlayerHero_OrViking.SetTextureToUse(DrawWithThisTexture);
		vikings.Add(PlayerHero_OrViking);
		vikingRenderGroup.Add(new PVPBattleCharacterRenderGroup(PlayerHero_OrViking, DrawWithThisTexture));
	}

	/// <summary>
	/// Falling characters are drawn first; the controllers are null until InitAttackParams runs, so
	/// projectiles are drawn only after that, and water splashes come last.
	/// </summary>
	public void DrawPVPBattleBoatArmyManager(SpriteBatch pointspritebatch)
	{
		for (int i = 0; i < fallingControllers.Count; i++)
		{
			fallingControllers[i].DrawTrailAndCharacter(pointspritebatch, AssetContainer.PeopleSheet);
		}
		if (!HACKYBool_ADDEDBYJAMESForNemesisBattle_CHINNYSHOULDFIXIT)
		{
			for (int j = 0; j < vikingRenderGroup.Count; j++)
			{
				vikingRenderGroup[j].DrawCharacterRenderGroup(pointspritebatch);
			}
		}
		for (int k = 0; k < enemyRenderGroup.Count; k++)
		{
			enemyRenderGroup[k].DrawCharacterRenderGroup(pointspritebatch);
		}
		if (playerAttackingGroupController != null)
		{
			playerAttackingGroupController.DrawAttackingGroupController(pointspritebatch);
		}
		if (enemyAttackingGroupController != null)
		{
			enemyAttackingGroupController.DrawAttackingGroupController(pointspritebatch);
		}
		CharacterWaterSplashManager.GetInstance().DrawCharacterWaterSplashManager(pointspritebatch);
	}
}
