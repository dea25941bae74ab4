/*
 * Plays out a battle whose result is already decided: SetUpBattle is told how many units each side
 * keeps and how big each army is, and UpdateBattle then spaces those deaths over time. Each frame,
 * random timers decide when one more unit on each side should die or when a shot should miss, and
 * these counts go to the two AttackingGroupControllers, which report back the characters that
 * actually died. Kill counters hold deaths still to be requested, while list counters hold deaths
 * still to be reported back. Kills from a finished special attack are applied on top and can turn
 * a lost battle into a win. SetUpBattle must run before UpdateBattle.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using SEngine;

using FendeMex.Audio;
using FendeMex.Annalytics.gpgs;
using FendeMex.Economy;
using FendeMex.GenericUI;
using FendeMex.Game.GameBoat.BoatArmy;
using FendeMex.BeachBattle.PVPBattleDisplay.ArmyBoatAndBattle;
using FendeMex.LandBattles.VsHUD;
using FendeMex.LandBattles.ArmyAndHud;
using FendeMex.LandBattles.SpecialAttack;
using FendeMex.LandBattles.LandBattleEnvironmentData;

namespace FendeMex.LandBattles.RevisedBattleController
{
    class RevisedBattleHandler
    {
        /// <summary>
        /// Counted down by DeltaTime; when one drops below zero a unit on that side is set to die
        /// and the timer is rolled again.
        /// </summary>
        float PlayerArmyKillTimer = 0;
        float EnemyArmyKillTimer = 0;

        int EnemyUnitsRemaining = -1; //as in, enemy units remaining at the start of the battle (negative 1 means ERROR)
        int PlayerUnitsRemaining = -1; //as in, player units remaining at the start of the battle (negative 1 means ERROR)

        /// <summary>
        /// Seconds-per-roll factors from SetShotRate; -1 means that side has nobody to lose.
        /// </summary>
        float KillPlayerArmyTimeMult = -1;
        float KillEnemyArmyTimeMult = -1;

        public int EnemiesKilledCounter = 0;
        public int PlayersKilledCounter = 0;


        //**MISS TIMERS**
        float PlayerArmyMissShotTimer = 0;
        /// <summary>
        /// Drives a separate timer that passes a miss flag to the army's controller instead of a
        /// death.
        /// </summary>
        float PlayerArmymissShotMultiplier = -1;

        float EnemyArmyMissShotTimer = 0;
        float EnemyArmyMissHotMultipler = -1;


        /// <summary>
        /// True when that side is meant to end with no survivors.
        /// </summary>
        bool PlayerArmyWillDie = false;
        bool EnemyArmyWillDie = false;

        /// <summary>
        /// Start equal to the kill counters and drop as the controllers report dead characters, so
        /// they track deaths actually shown.
        /// </summary>
        int DeadEnemies_ListCounter = -1;
        int DeadPlayers_ListCounter = -1;

        public bool PlayerArmyIsDead = false;
        public bool EnemyArmyIsDead = false;

        public int EntireEnemyArmySize = -1;


        /// <summary>
        /// Static, so it is shared by every handler and only cleared by SetUpBattle.
        /// </summary>
        internal static bool BattleIsDone = false;


        int totalPlayerUnitsSetToDie = 0;

        public void SetUpBattle(int _PlayerUnitsRemaining, int _EnemyUnitsRemaining, int NumberOfUnitsInPlayerARmy, int NumberOfUnitsInEnemyArmy)
        {

            PlayerArmyIsDead = false;
            EnemyArmyIsDead = false;

            float ApproximateBattleLength = 3.0f;

            EnemyUnitsRemaining = _EnemyUnitsRemaining;
            PlayerUnitsRemaining = _PlayerUnitsRemaining;


            TotalPlayerArmySizeAtStart = NumberOfUnitsInPlayerARmy;

           EnemyArmyWillDie = _EnemyUnitsRemaining == 0;
           PlayerArmyWillDie = _PlayerUnitsRemaining == 0;

           // When both sides would be wiped out, the stored enemy survivor count becomes 1; the
           // kill counts below still use the value passed in.
           if (PlayerArmyWillDie && EnemyArmyWillDie)
           {
               EnemyUnitsRemaining = 1;
           }


            EnemiesKilledCounter = NumberOfUnitsInEnemyArmy - _EnemyUnitsRemaining;
            PlayersKilledCounter = NumberOfUnitsInPlayerARmy - PlayerUnitsRemaining;


            // When the enemy will be wiped out, player deaths are spaced as if one more player
            // died, and the enemy side mirrors this. Example: 10 player units, 4 left, enemy wiped
            // out gives 3/7*0.01, about 0.0043, so 0.17 to 0.64 between player deaths.
            int Add = 0;
            if (EnemyArmyWillDie)
            {
                Add = 1;
            }

            KillPlayerArmyTimeMult = SetShotRate(NumberOfUnitsInPlayerARmy - PlayerUnitsRemaining + Add, ApproximateBattleLength);

            Add =0;
            if (PlayerArmyWillDie)
            {
                Add = 1;
            }

            KillEnemyArmyTimeMult = SetShotRate(NumberOfUnitsInEnemyArmy - _EnemyUnitsRemaining +Add,ApproximateBattleLength);

            PlayerArmymissShotMultiplier = SetShotRate(NumberOfUnitsInPlayerARmy, ApproximateBattleLength);
            // An empty player army would give -1, so a floor of 0.4 is used; the enemy miss factor
            // has no such floor.
            if (PlayerArmymissShotMultiplier <= 0)
            {
                PlayerArmymissShotMultiplier = 0.4f;

            }
            EnemyArmyMissHotMultipler = SetShotRate(NumberOfUnitsInEnemyArmy,ApproximateBattleLength);

            SetPlayerMissTimer();
            SetEnemyMissTimer();
            SetPlayerTimer();
            SetEnemyTimer();

            DeadEnemies_ListCounter = EnemiesKilledCounter;
            DeadPlayers_ListCounter = PlayersKilledCounter;

            EntireEnemyArmySize = NumberOfUnitsInEnemyArmy;

            BattleIsDone = false;
        }
        /// <summary>
        /// Returns -1 for zero units, otherwise length/count*0.01. Example: 3 with 10 units gives
        /// 0.003, which SetTimer turns into 0.12 to 0.447.
        /// </summary>
        float SetShotRate(int UnitsInArmy_OrNumberToBeKilled, float ApproximateBattleLength)
        {
            if (UnitsInArmy_OrNumberToBeKilled == 0)
            {
                return -1;
            }

            return ApproximateBattleLength / (UnitsInArmy_OrNumberToBeKilled) * 0.01f;
        }



        int TotalPlayerArmySizeAtStart;
        

        /// <summary>
        /// Call once per frame after SetUpBattle. Returns true once the battle is over; the out
        /// lists carry the characters that died this frame, and the out counts carry the deaths
        /// requested.
        /// </summary>
        public bool UpdateBattle(AttackingGroupController playerAttackingGroupController, AttackingGroupController enemyAttackingGroupController, 
            float DeltaTime, out List<PixelCharacter.Character> deadEnemies, out List<PixelCharacter.Character> deadPlayers, 
            out int enemiesSetToDie,out int playerarmyunitssettodie, bool BlockAllFiring,List<FendeMex.Game.GameBoat.BoatArmy.Behavior.FallFromBoatController> fallfromboatcontrollers)
        {

            // Zero time freezes every timer, but both controllers are still updated below.
            if (BlockAllFiring)
            {
                DeltaTime = 0;
            }

            bool BattleOver = false;


            int SetEnemyUnitsToDie = 0;
            int SetPlayerUnitsToDie = 0;

            //ENEMY ARMY SHOULD DIE
            if (EnemiesKilledCounter > 0)
            {
                EnemyArmyKillTimer -= DeltaTime;
                if (EnemyArmyKillTimer < 0)
                {

                    // When the player side is meant to be wiped out, the last enemy is never
                    // killed; the timer stays below zero, so this check repeats each frame.
                    if (PlayerArmyWillDie && enemyAttackingGroupController.aliveCharacters.Count == 1)
                        {



                        }
                    else if (PlayerArmyWillDie && playerAttackingGroupController.aliveCharacters.Count == 0)
                        {
                            EnemiesKilledCounter = 0;

                            DeadEnemies_ListCounter = 0;

                            BattleOver = true;
                        }
                    else
                    {
                        // Enemies not yet killed, also cut by special attacks; once it reaches
                        // zero, the remaining kill count is dropped and the battle is flagged
                        // over.
                        if (EntireEnemyArmySize > 0)
                        {
                            EnemiesKilledCounter--;
                            SetEnemyTimer();
                            SetEnemyUnitsToDie = 1;

                            EntireEnemyArmySize--;
                        }
                        else
                        {
                            EnemiesKilledCounter = 0;
                            BattleOver = true;
                        }
                    }

                }
            }

            if (PlayersKilledCounter > 0)
            {
                PlayerArmyKillTimer -= DeltaTime;
                if (PlayerArmyKillTimer < 0)
                {

                    // Mirror of the enemy case: the last player unit is spared when the enemy side
                    // is meant to be wiped out.
                    if (EnemyArmyWillDie && playerAttackingGroupController.aliveCharacters.Count == 1)
                    {

                    }
                    else if (EnemyArmyWillDie && enemyAttackingGroupController.aliveCharacters.Count == 0)
                    {

                        PlayersKilledCounter = 0;
                    }
                    else
                    {
                        PlayersKilledCounter--;
                        SetPlayerUnitsToDie = 1;

                        SetPlayerTimer();

                    }
                }
            }


            int SetPlayerArmyMissShot = 0;
            int SetEnemyArmyMissShot = 0;
            //**ARMY MISS SHOT TIMERS**
            if (EnemiesKilledCounter != 0 || PlayersKilledCounter != 0)
            {
                PlayerArmyMissShotTimer -= DeltaTime;
                if (PlayerArmyMissShotTimer < 0)
                {

                    if (enemyAttackingGroupController.GetNumberOfCharactersAlive() > 0 && playerAttackingGroupController.aliveCharacters.Count > 0)
                        SetPlayerArmyMissShot = 1;

                    SetPlayerMissTimer();

                }

                EnemyArmyMissShotTimer -= DeltaTime;
                if (EnemyArmyMissShotTimer < 0)
                {

                    if (playerAttackingGroupController.GetNumberOfCharactersAlive() > 0 && enemyAttackingGroupController.GetNumberOfCharactersAlive() > 0)
                        SetEnemyArmyMissShot = 1;

                    SetEnemyMissTimer();
                }
            }
            int SetEnemyDeath = 0;
            // The flag is cleared only when queued kills exist; all queued counts are summed,
            // applied to the enemy, and the queue is emptied.
            if (SpecialAttackManager.SpecialAttackJustFinished)
            {
                if (LandBattleHistoryContainer_ForSpecials.KillThisManyEnemiesNow.Count > 0)
                {
                    FendeMex.Audio.SoundEffectsManager.PlaySpecialAttackSoundEffect(SoundEffectsManager.Sp_ShorttNoise, 0.8f, Game1.Rnd.Next(0, 5) * 0.01f);
                    FendeMex.Audio.SoundEffectsManager.PlaySpecialAttackSoundEffect(SoundEffectsManager.Generic_PlayProjectileHitEnemy1, 0.8f, Game1.Rnd.Next(0, 5) * 0.01f);


                    int TotalSpecialKills = 0;
                    SpecialAttackManager.SpecialAttackJustFinished = false;
                    for (int i = 0; i < LandBattleHistoryContainer_ForSpecials.KillThisManyEnemiesNow.Count; i++)
                    {
                        TotalSpecialKills += LandBattleHistoryContainer_ForSpecials.KillThisManyEnemiesNow[i];
                    }

                    SetEnemyDeath = TotalSpecialKills;

                    enemyAttackingGroupController.FlashAllRed();

                    if (SetEnemyDeath > 0)
                    {
                        EntireEnemyArmySize -= SetEnemyDeath;


                        if (EntireEnemyArmySize < 0)
                        {
                                 EntireEnemyArmySize = 0;
                        }
                    }


                    LandBattleHistoryContainer_ForSpecials.KillThisManyEnemiesNow = new List<int>();
                    
                    // A special attack that empties the enemy army turns a planned loss into a
                    // victory: a player death requested this frame goes back onto the counter,
                    // player survivors are recounted, and if any remain, every counter is cleared
                    // and the battle ends.
                    if (LandBattleEnvironmentData.LandBattleLocationManager.PlayerLostGame)
                    {
                    if (EntireEnemyArmySize <= 0)
                    {

                        LandBattleEnvironmentData.LandBattleLocationManager.PlayerLostGame = false;

                        landbattlevsHudManager.WasVictory = true;
                        PlayersKilledCounter += SetPlayerUnitsToDie;
                        SetPlayerUnitsToDie = 0;

                        int TotalPlayerAlive = CheckNumberOfAliveUnits(playerAttackingGroupController);


                            EnemyArmyWillDie = true;
                            PlayerArmyWillDie = false;

                            RaidCharacterManager.ArmyUnitsAlive = TotalPlayerAlive;
                            PlayerUnitsRemaining = RaidCharacterManager.ArmyUnitsAlive;


                        if (PlayerUnitsRemaining > 0)
                        {
                            if (EntireEnemyArmySize <= 0)
                            {
                                PlayerArmyWillDie = false;
                                EnemyArmyWillDie = true;
                                PlayersKilledCounter = 0;
                                EnemiesKilledCounter = 0;
                                BattleOver = true;
                                DeadPlayers_ListCounter = 0;
                            }
                        }
                   
                    } }
                }

            }

                // If either side has nobody alive, any death requested this frame is cancelled, so
                // a controller is never asked to kill from an empty group.
                if (SetPlayerUnitsToDie > 0 || SetEnemyUnitsToDie > 0)
                {
                    if (enemyAttackingGroupController.aliveCharacters.Count == 0 || playerAttackingGroupController.aliveCharacters.Count == 0)
                    {
                        if (SetPlayerUnitsToDie > 0)
                            SetPlayerUnitsToDie = 0;
                        if (SetEnemyUnitsToDie > 0)
                            SetEnemyUnitsToDie = 0;
                    }
                }
            


            //**PLAYER ARMY UPDATE**
            playerAttackingGroupController.UpdateAttackingGroupController_ForRevisedBattleSystem(DeltaTime, out deadEnemies, (SetEnemyUnitsToDie), SetPlayerArmyMissShot,fallfromboatcontrollers, SetEnemyDeath);


            int WasJustMadeUndead = 0;

            // Runs when both list counters are zero or either army is flagged dead; in a lost game
            // with players alive and player deaths still expected, one extra player death is
            // requested.
            if (!(DeadEnemies_ListCounter != 0 || DeadPlayers_ListCounter != 0) || EnemyArmyIsDead || PlayerArmyIsDead)
            {
                int TotalPlayerAlive = CheckNumberOfAliveUnits(playerAttackingGroupController);

                if (LandBattleEnvironmentData.LandBattleLocationManager.PlayerLostGame)
                {
                    if (TotalPlayerAlive > 0 && DeadPlayers_ListCounter > 0)
                    {

                        DeadPlayers_ListCounter--;
                        WasJustMadeUndead = 1;

                    }
                }

            }
            //**ENEMY ARMY UPDATE**
            enemyAttackingGroupController.UpdateAttackingGroupController_ForRevisedBattleSystem(DeltaTime, out deadPlayers, (SetPlayerUnitsToDie + WasJustMadeUndead), SetEnemyArmyMissShot,fallfromboatcontrollers, 0);
            //Here, if one got made undead, kill someone off.

            if (WasJustMadeUndead > 0)
            {

                // If the extra death produced no dead player, the first alive player character is
                // added to the list by hand.
                if (deadPlayers.Count == 0)
                {
                    //Add An Undead creature

                    if (playerAttackingGroupController.aliveCharacters.Count > 0)
                    {
                        deadPlayers.Add(playerAttackingGroupController.aliveCharacters[0]);
                    }
                }
            }
            // The enemy counter is only reduced while positive; the player counter is always
            // reduced.
            if (deadEnemies.Count > 0)
            {
                if (DeadEnemies_ListCounter > 0)
                {
                    DeadEnemies_ListCounter -= deadEnemies.Count;
                }
            }
            if (deadPlayers.Count > 0)
            {
                DeadPlayers_ListCounter -= deadPlayers.Count;
            }

            // The player army counts as dead only once every expected death is reported and nobody
            // is alive.
            if (PlayerArmyWillDie && DeadPlayers_ListCounter == 0)
            {
                int DupTest = CheckNumberOfAliveUnits(playerAttackingGroupController);
                if (DupTest == 0 && !PlayerArmyIsDead)
                {
                    PlayerArmyIsDead = true;
                }

            }
            if (!EnemyArmyIsDead && DeadEnemies_ListCounter <= 0)
            {

                int DupTest = CheckNumberOfAliveUnits(enemyAttackingGroupController);
                if (DupTest == 0)
                {
                    EnemyArmyIsDead = true;
                }
            }

            // For an enemy that is meant to die, all expected deaths being reported marks it dead
            // even if characters are still alive.
            if (EnemyArmyWillDie)
            {
                if (DeadEnemies_ListCounter <= 0)
                {

                    EnemyArmyIsDead = true;
                }
            }

            // Equivalent to: both list counters zero, or the enemy army dead, or the player army
            // dead.
            if (!((DeadEnemies_ListCounter != 0 || DeadPlayers_ListCounter != 0) && !EnemyArmyIsDead) || PlayerArmyIsDead)
            {


                BattleOver = true;
                BattleIsDone = true;

            }


            enemiesSetToDie = SetEnemyUnitsToDie;
            // Keeps a running total across frames; the out values report only this frame.
            totalPlayerUnitsSetToDie += SetPlayerUnitsToDie;
            playerarmyunitssettodie = SetPlayerUnitsToDie;


            // An active special attack holds the battle open, although BattleIsDone may already be
            // set.
            if (SpecialAttackManager.SpecialAttackIsActive)
            {
                BattleOver = false;
            }

            return BattleOver;

        }

        float SetTimer(float Multipler)
        {

            // Next's upper bound is exclusive, so the roll is 40 to 149, scaled by the side's
            // factor.
            int TimerRoll = Game1.Rnd.Next(40, 150);
            return TimerRoll * Multipler;



        }
        void SetPlayerMissTimer()
        {
            PlayerArmyMissShotTimer = SetTimer(PlayerArmymissShotMultiplier);
        }
        void SetEnemyMissTimer()
        {
            EnemyArmyMissShotTimer = SetTimer(EnemyArmyMissHotMultipler);
        }
        void SetPlayerTimer()
        {
            PlayerArmyKillTimer = SetTimer(KillPlayerArmyTimeMult);
        }
        void SetEnemyTimer()
        {
            EnemyArmyKillTimer = SetTimer(KillEnemyArmyTimeMult);
        }


        int CheckNumberOfAliveUnits(AttackingGroupController playerAttackingGroupController)
        {
            int PlayersAlive = playerAttackingGroupController.GetNumberOfCharactersAlive();
            return PlayersAlive;
        }
    }
}
