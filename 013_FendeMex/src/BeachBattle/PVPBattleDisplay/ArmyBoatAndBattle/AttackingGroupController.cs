/*
 * Runs one side's attacks in the beach PVP battle: attackers pick targets, fire through their own
 * PVPBattleProjectileManager, and get back the characters that should die. In the timed mode,
 * StartAttack sets a random 0.1–0.3 second wait, and UpdateAttackingGroupController fires one shot
 * each time it runs out. Each shot hits or misses by a roll, by a streak of forced misses, and by
 * a count of opponents that must be left standing. The revised mode fires a given number of kill
 * and miss shots in one call and can add instant deaths, claiming opponents through their
 * SpecialUseInt stamp and the shared StaticIntForCount counter. Shots index into the weapon list,
 * so PopulateWeaponList must run before any shot is fired.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelCharacter;
using FendeMex.Game;
using FendeMex.Game.GameBoat.BoatArmy.Behavior;
using FendeMex.LandBattles.LandBattleCombat;
using FendeMex.Weapons;

namespace FendeMex.BeachBattle.PVPBattleDisplay.ArmyBoatAndBattle;

internal class AttackingGroupController
{
	/// <summary>
	/// Set in the constructor to 0.2, or 0.5 for an extended battle, and compared against a roll
	/// between 0.09 and 1.00.
	/// </summary>
	private float CHANCE_TO_MISS;

	/// <summary>
	/// Added to the shooter's position as the launch point, and to a missed target's position as
	/// the aim point; a land-battle offset can replace the launch use.
	/// </summary>
	private Vector2 ATTACK_OFFSET = new Vector2(0f, -45f);

	/// <summary>
	/// X and Y are the minimum and maximum seconds between shots in the timed mode.
	/// </summary>
	private Vector2 ATTACK_INTERVAL_MINMAX = new Vector2(0.1f, 0.3f);

	private float attackInterval = 0f;

	private float targetInterval = 0f;

	private bool isAttacking = false;

	/// <summary>
	/// Set true once no more than numOfOpponentsToLeaveAlive opponents remain, or once either side
	/// has nobody alive; while true, every timed shot misses, and it is passed on to the projectile
	/// manager.
	/// </summary>
	private bool doneattacking = false;

	public List<Character> aliveCharacters;

	/// <summary>
	/// Parallel to aliveOpponents by index, and pruned together with it in UpdateAliveLists.
	/// </summary>
	public List<bool> opponentsTaggedForDeath;

	/// <summary>
	/// Number of false entries in opponentsTaggedForDeath, lowered when GetRandomOpponentIndex tags
	/// one.
	/// </summary>
	private int LeftEnemiesNotDeathTagged;

	public List<Character> aliveOpponents;

	private PVPBattleProjectileManager projectileManager;

	private List<Weapon> weaponSelectionList;

	private int numOfOpponentsToLeaveAlive;

	/// <summary>
	/// Starts at the number of active opponents, and each death let through by the timed update
	/// lowers it; at zero, later deaths are dropped unless numOfOpponentsToLeaveAlive is zero.
	/// </summary>
	private int NumberOfTargetsAtStart_incrementedDownwardsOnEachKill;

	private bool ExtendedBattle;

	/// <summary>
	/// Misses still to force before a hit may land; reset to the default after each hit and lowered
	/// on every miss, so it goes below zero during misses caused by the roll.
	/// </summary>
	private int GuarnteedNumberOfMissesBeforeEachtHit;

	private int DefauktGuarnteedNumberOfMissesBeforeEachtHit;

	/// <summary>
	/// The caller's list itself, not a copy; this class never removes entries from it, and
	/// GetGuyToHit uses it to claim opponents.
	/// </summary>
	private List<Character> Ref_OpponentsList;

	public AttackingGroupController(List<Character> _characters, List<Character> _opponents, int opponentsToBeLeftAlive, bool _ExtendedBattle = false, int _GuarnteedNumberOfMissesBeforeEachtHit = 0)
	{
		Ref_OpponentsList = _opponents;
		// A SpecialUseInt of zero marks an opponent as unclaimed for GetGuyToHit.
		for (int i = 0; i < _opponents.Count; i++)
		{
			_opponents[i].SpecialUseInt = 0;
		}
		DefauktGuarnteedNumberOfMissesBeforeEachtHit = _GuarnteedNumberOfMissesBeforeEachtHit;
		GuarnteedNumberOfMissesBeforeEachtHit = _GuarnteedNumberOfMissesBeforeEachtHit;
		ExtendedBattle = _ExtendedBattle;
		CHANCE_TO_MISS = 0.2f;
		if (ExtendedBattle)
		{
			CHANCE_TO_MISS = 0.5f;
		}
		weaponSelectionList = new List<Weapon>();
		// GetRange makes shallow copies, so pruning these lists leaves the caller's lists
		// unchanged.
		aliveCharacters = _characters.GetRange(0, _characters.Count);
		aliveOpponents = _opponents.GetRange(0, _opponents.Count);
		projectileManager = new PVPBattleProjectileManager();
		opponentsTaggedForDeath = new List<bool>();
		LeftEnemiesNotDeathTagged = 0;
		numOfOpponentsToLeaveAlive = opponentsToBeLeftAlive;
		// Rebuilt with active opponents only, and each one added gets a matching false tag at the
		// same index.
		aliveOpponents = new List<Character>();
		for (int j = 0; j < _opponents.Count; j++)
		{
			if (_opponents[j].bActive)
			{
				LeftEnemiesNotDeathTagged++;
				NumberOfTargetsAtStart_incrementedDownwardsOnEachKill++;
				opponentsTaggedForDeath.Add(item: false);
				aliveOpponents.Add(_opponents[j]);
			}
		}
	}

	/// <summary>
	/// Inactive attackers are pruned first, so afterwards the loop counts every entry in the list.
	/// </summary>
	public int GetNumberOfCharactersAlive()
	{
		aliveCharacters.RemoveAll((Character mychar) => !mychar.bActive);
		int aliveCount = 0;
		for (int i = 0; i < aliveCharacters.Count; i++)
		{
			if (aliveCharacters[i].bActive)
			{
				aliveCount++;
			}
		}
		return aliveCount;
	}

	/// <summary>
	/// Example: 5 alive opponents with 2 to leave alive gives 3; the result is negative when fewer
	/// opponents are alive than must be left.
	/// </summary>
	public int GetRemainingOpponentsToKill()
	{
		return aliveOpponents.Count - numOfOpponentsToLeaveAlive;
	}

	public void StartAttack()
	{
		isAttacking = true;
		attackInterval = 0f;
		targetInterval = GetAttackInterval();
	}

	public void StopAttack()
	{
		isAttacking = false;
	}

	/// <summary>
	/// A uniform value in [0.1, 0.3); for example, NextDouble 0.5 gives 0.1 + 0.5 × 0.2 = 0.2
	/// seconds.
	/// </summary>
	private float GetAttackInterval()
	{
		return ATTACK_INTERVAL_MINMAX.X + (float)Game1.Rnd.NextDouble() * (ATTACK_INTERVAL_MINMAX.Y - ATTACK_INTERVAL_MINMAX.X);
	}

	private int GetRandomCharacterIndex()
	{
		return Game1.Rnd.Next(aliveCharacters.Count);
	}

	private int GetRandomOpponentIndexOld()
	{
		return Game1.Rnd.Next(aliveOpponents.Count);
	}

	/// <summary>
	/// For a kill, claims the first active opponent whose SpecialUseInt is zero by stamping it with
	/// the next global counter value, which wraps to 0 after passing 10000, so later calls skip it.
	/// Otherwise it returns a random opponent from the full list, active or not. If no opponent is
	/// unclaimed, it returns null when asked to, else the first opponent.
	/// </summary>
	private Character GetGuyToHit(bool IsForKill, bool ReturnNullIfNoEnemy = false)
	{
		int index = Game1.Rnd.Next(0, Ref_OpponentsList.Count);
		bool found = true;
		if (IsForKill)
		{
			found = false;
			for (int i = 0; i < Ref_OpponentsList.Count; i++)
			{
				// The found flag blocks further claims, so each call stamps at most one opponent.
				if (!found && Ref_OpponentsList[i].SpecialUseInt == 0 && Ref_OpponentsList[i].bActive)
				{
					index = i;
					StaticIntForCount.KillIndex_UID++;
					Ref_OpponentsList[i].SpecialUseInt = StaticIntForCount.KillIndex_UID;
					if (StaticIntForCount.KillIndex_UID > 10000)
					{
						StaticIntForCount.KillIndex_UID = 0;
					}
					found = true;
				}
			}
			if (!found)
			{
				if (ReturnNullIfNoEnemy)
				{
					return null;
				}
				index = 0;
			}
		}
		return Ref_OpponentsList[index];
	}

	/// <summary>
	/// Fallback when every opponent is claimed: the first active opponent not already chosen and not
	/// already tumbling in a fall controller, or null.
	/// </summary>
	private Character getguytohit_IfAllaretaken(List<FallFromBoatController> fallfromboatcontrollers, List<Character> alreadyChosen)
	{
		bool found = false;
		for (int i = 0; i < Ref_OpponentsList.Count; i++)
		{
			if (!found)
			{
				bool isFalling = false;
				if (Ref_OpponentsList[i].bActive && !alreadyChosen.Contains(Ref_OpponentsList[i]))
				{
					for (int j = 0; j < fallfromboatcontrollers.Count; j++)
					{
						if (!isFalling && fallfromboatcontrollers[j].characterRef == Ref_OpponentsList[i])
						{
							isFalling = true;
						}
					}
					if (!isFalling)
					{
						found = true;
						return Ref_OpponentsList[i];
					}
				}
			}
		}
		return null;
	}

	/// <summary>
	/// Returns the pick-th untagged entry: with tags [true, false, false] and pick 1, index 1
	/// counts as 0 and index 2 as 1, so 2 is returned and, for a kill, tagged. If no entry is
	/// untagged, it returns 0.
	/// </summary>
	private int GetRandomOpponentIndex(bool IsForKill)
	{
		int pick = Game1.Rnd.Next(0, LeftEnemiesNotDeathTagged);
		int untaggedIndex = -1;
		bool found = false;
		int result = 0;
		for (int i = 0; i < opponentsTaggedForDeath.Count; i++)
		{
			if (!opponentsTaggedForDeath[i] && !found)
			{
				untaggedIndex++;
				if (untaggedIndex == pick)
				{
					found = true;
					result = i;
				}
			}
		}
		if (IsForKill)
		{
			opponentsTaggedForDeath[result] = true;
			LeftEnemiesNotDeathTagged--;
		}
		return result;
	}

	/// <summary>
	/// Walks opponents backwards so that RemoveAt leaves unvisited indices unshifted, and drops the
	/// matching tag so both lists stay aligned; the bound check skips the tag when the tag list is
	/// shorter.
	/// </summary>
	private void UpdateAliveLists()
	{
		aliveCharacters.RemoveAll((Character mychar) => !mychar.bActive);
		for (int i = aliveOpponents.Count - 1; i > -1; i--)
		{
			if (!aliveOpponents[i].bActive)
			{
				aliveOpponents.RemoveAt(i);
				if (i < opponentsTaggedForDeath.Count)
				{
					opponentsTaggedForDeath.RemoveAt(i);
				}
			}
		}
	}

	private bool isInactive(Character mychar)
	{
		return !mychar.bActive;
	}

	/// <summary>
	/// Appends only equipped weapons that pass the throwable check and skips -1 slots; Weapon.None
	/// is the fallback so random picks always find an entry.
	/// </summary>
	public void PopulateWeaponList(List<SEngine.Vector2Int> weaponList)
	{
		for (int i = 0; i < weaponList.Count; i++)
		{
			if (weaponList[i].X != -1)
			{
				Weapon weapon = (Weapon)weaponList[i].X;
				if (Game.PlayerProjectileSystem.PlayerProjectileUtility.Check_ThrowableWeapon(weapon))
				{
					weaponSelectionList.Add(weapon);
				}
			}
		}
		if (weaponSelectionList.Count == 0)
		{
			weaponSelectionList.Add(Weapon.None);
		}
	}

	/// <summary>
	/// The clock only advances while attacking, but the projectile manager and death filtering run
	/// on every call, so shots already in flight still land after StopAttack.
	/// </summary>
	public bool UpdateAttackingGroupController(float DeltaTime, out List<Character> deathTargets, bool IsEnemyAttackingPlayer_DuringLandbattle = false, bool ThisArmyWon = false, bool UseThisArmyWonToDoubleCheck = false, List<LandBattleEnemy> landbattleenemyOffsets = null)
	{
		if (isAttacking)
		{
			attackInterval += DeltaTime;
		}
		if (attackInterval > targetInterval)
		{
			// Pruning first keeps random picks off characters that died since the last shot.
			UpdateAliveLists();
			if (aliveCharacters.Count > 0 && aliveOpponents.Count > 0)
			{
				Character ownerCharacter = aliveCharacters[GetRandomCharacterIndex()];
				Character characterToKill = aliveOpponents[GetRandomOpponentIndexOld()];
				Weapon weapon = weaponSelectionList[Game1.Rnd.Next(0, weaponSelectionList.Count)];
				// Example: 3 alive opponents with 3 to leave alive sets this true, and the shot
				// below is forced to miss.
				doneattacking = aliveOpponents.Count <= numOfOpponentsToLeaveAlive;
				Vector2 offset = ATTACK_OFFSET;
				// On land, the shooter's own fire location times its scale, plus its extra draw
				// offset, replaces the default launch offset.
				if (IsEnemyAttackingPlayer_DuringLandbattle && landbattleenemyOffsets != null)
				{
					for (int i = 0; i < landbattleenemyOffsets.Count; i++)
					{
						if (landbattleenemyOffsets[i].characterREF_DoNotTouchThisUnderAnyCircumstances == ownerCharacter)
						{
							offset = landbattleenemyOffsets[i].FireLocation * ownerCharacter.scale;
							offset += landbattleenemyOffsets[i].ExtraDrawOffset;
						}
					}
				}
				// The roll runs from 0.09 to 1.00 in steps of 0.01; at CHANCE_TO_MISS 0.2, 0.15
				// misses and 0.55 hits, provided no forced misses remain and the floor is not
				// reached.
				double roll = Game1.Rnd.Next(9, 101) * 0.01f;
				if (roll > CHANCE_TO_MISS && !doneattacking && GuarnteedNumberOfMissesBeforeEachtHit <= 0)
				{
					projectileManager.FireProjectileToKill(ownerCharacter.vLocation + offset, weapon, characterToKill);
					GuarnteedNumberOfMissesBeforeEachtHit = DefauktGuarnteedNumberOfMissesBeforeEachtHit;
				}
				else
				{
					projectileManager.FireProjectileToMiss(ownerCharacter.vLocation + offset, weapon, characterToKill.vLocation + ATTACK_OFFSET);
					GuarnteedNumberOfMissesBeforeEachtHit--;
				}
				attackInterval = 0f;
				targetInterval = GetAttackInterval();
			}
			else
			{
				doneattacking = true;
			}
		}
		projectileManager.UpdatePVPBattleProjectileManager(DeltaTime, out deathTargets, doneattacking);
		// Iterates backwards so RemoveAt is safe; example: with 4 starting targets, 4 deaths pass,
		// and later ones are removed unless no opponents must be left alive.
		for (int j = deathTargets.Count - 1; j > -1; j--)
		{
			if (NumberOfTargetsAtStart_incrementedDownwardsOnEachKill > 0 || numOfOpponentsToLeaveAlive == 0)
			{
				NumberOfTargetsAtStart_incrementedDownwardsOnEachKill--;
			}
			else
			{
				deathTargets.RemoveAt(j);
			}
		}
		return doneattacking;
	}

	public void FlashAllRed()
	{
		for (int i = 0; i < aliveCharacters.Count; i++)
		{
			if (aliveCharacters[i].bActive)
			{
				aliveCharacters[i].SetColours(TargetColoursOnly: false, 0.5f, 1f, 0f, 0f, 1f, 1f, 1f);
			}
		}
	}

	/// <summary>
	/// Fires every shot within this one call: the first KillThisManyOpponents shots claim opponents
	/// through GetGuyToHit, and the rest aim random opponents as misses. For example, 2 kills and 3
	/// misses give 5 shots, the first two lethal. The loop ends early if no attackers are alive.
	/// Instant deaths are then appended, from unclaimed opponents first, then from active ones not
	/// yet listed and not falling.
	/// </summary>
	public void UpdateAttackingGroupController_ForRevisedBattleSystem(float DeltaTime, out List<Character> deathTargets, int KillThisManyOpponents, int FireThisManyShotsToMiss, List<FallFromBoatController> fallfromboatcontrollers, int InstantlyKillThisManyEnemies)
	{
		int shotsLeft = KillThisManyOpponents + FireThisManyShotsToMiss;
		int killsLeft = KillThisManyOpponents;
		while (shotsLeft > 0 && aliveCharacters.Count > 0)
		{
			Vector2 offset = ATTACK_OFFSET;
			Character ownerCharacter = aliveCharacters[GetRandomCharacterIndex()];
			Character guyToHit = GetGuyToHit(killsLeft > 0);
			Weapon weapon = weaponSelectionList[Game1.Rnd.Next(0, weaponSelectionList.Count)];
			if (killsLeft > 0)
			{
				killsLeft--;
				projectileManager.FireProjectileToKill(ownerCharacter.vLocation + offset, weapon, guyToHit);
			}
			else
			{
				projectileManager.FireProjectileToMiss(ownerCharacter.vLocation + offset, weapon, guyToHit.vLocation + ATTACK_OFFSET);
			}
			shotsLeft--;
		}
		// Alive lists are pruned only when shots were requested.
		if (KillThisManyOpponents > 0 || FireThisManyShotsToMiss > 0)
		{
			UpdateAliveLists();
		}
		projectileManager.UpdatePVPBattleProjectileManager(DeltaTime, out deathTargets, doneattacking);
		if (InstantlyKillThisManyEnemies <= 0)
		{
			return;
		}
		for (int i = 0; i < InstantlyKillThisManyEnemies; i++)
		{
			Character guyToHit2 = GetGuyToHit(IsForKill: true, ReturnNullIfNoEnemy: true);
			if (guyToHit2 != null)
			{
				deathTargets.Add(guyToHit2);
				continue;
			}
			guyToHit2 = getguytohit_IfAllaretaken(fallfromboatcontrollers, deathTargets);
			if (guyToHit2 != null)
			{
				deathTargets.Add(guyToHit2);
			}
		}
	}

	public void DrawAttackingGroupController(SpriteBatch pointspritebatch)
	{
		projectileManager.DrawPVPBattleProjectileManager(pointspritebatch);
	}
}
