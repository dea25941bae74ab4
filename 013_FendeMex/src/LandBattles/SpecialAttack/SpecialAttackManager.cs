/*
 * Runs the land-battle special-attack flow. Tapped skill buttons feed a queue; while combat is
 * Fighting, queued skills move into a shared pending list; pending skills then start one at a
 * time, at most one per 1.5 seconds, through the attack and clash renderers, and the battle
 * history records each one. The statics SpecialAttackIsActive, SkillsWaitingToBeRendered and
 * SpecialAttackLerperForAllUI are shared with other code, and the constructor resets the list and
 * the lerp value. The XP drop manager stays null, and is skipped, until PlayerArmySetUp runs.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using FendeMex.BeachBattle.PVPBattleDisplay.ArmyBoatAndBattle;
using FendeMex.Economy;
using FendeMex.HeroInfo;
using FendeMex.HeroInfo.HeroSpecials;
using FendeMex.LandBattles.ArmyAndHud;
using FendeMex.LandBattles.LandBattleCombat;
using FendeMex.LandBattles.LandBattleEnvironmentData;
using FendeMex.LandBattles.SpecialAttack.AttackRender;
using FendeMex.LandBattles.SpecialAttack.SpecialButton;
using FendeMex.LandBattles.SpecialAttack.SpecialQueue;
using FendeMex.LandBattles.XPDrop;

namespace FendeMex.LandBattles.SpecialAttack
{
    class SpecialAttackManager
    {
        /// <summary>
        /// Also sets how many slot frames QueuPositionContainer builds.
        /// </summary>
        internal static int MaximumQueuLength = 4;
        AttackButtonManager_Internal attackbuttonmanager;
        SpecialQueueManager specialqueuemanager;
        AttackRenderer attackrenderer;
        SpecialAttack.CriticalPowerDisplay.ClashRenderer clashrenderer;
        internal static bool SpecialAttackIsActive;
        internal static bool SpecialAttackJustFinished;
        public bool BattleIsActive;

        /// <summary>
        /// Holds skills already taken off the queue that are waiting to play. It is static so
        /// AddAttacksFromQueue can append to it, and each constructor replaces it with a new list.
        /// </summary>
        internal static List<HeroSkillAndLevelPair> SkillsWaitingToBeRendered = new List<HeroSkillAndLevelPair>();
        /// <summary>
        /// A published copy of lerper_forExternalUI's value, refreshed near the end of each update.
        /// The queue display is pushed down by this value times 400 pixels.
        /// </summary>
        internal static float SpecialAttackLerperForAllUI = 0;
        SEngine.LerpHandler_Float lerper_forExternalUI = new SEngine.LerpHandler_Float();


        /// <summary>
        /// Seconds left before the next pending skill may start. It is set to 1.5 when a skill
        /// starts, and it counts down only while the tutorial chain-block flag is off.
        /// </summary>
        float SpawnWaitTimer = 0f;

        XPDropManager xpdropmanager;

        public SpecialAttackManager(Player player) : base()
        {
            clashrenderer = new SpecialAttack.CriticalPowerDisplay.ClashRenderer();
            SpecialAttackLerperForAllUI = 0;
            this.attackbuttonmanager = new AttackButtonManager_Internal(player);
            this.specialqueuemanager = new SpecialQueueManager();
            this.attackrenderer = new AttackRenderer();
            BattleIsActive = false;
            SkillsWaitingToBeRendered = new List<HeroSkillAndLevelPair>();
        }

        public void PlayerArmySetUp(AttackingGroupController playerAttackingGroupController)
        {
            xpdropmanager = new XPDropManager( playerAttackingGroupController);
        }

        /// <summary>
        /// Marks the battle active and starts the external UI lerp from 0 toward 1.
        /// UpdateSpecialAttackManager retargets it to 0 once no special is active.
        /// </summary>
        public void SetAttackState(bool IsAttacking)
        {
            BattleIsActive = true;
            lerper_forExternalUI.SetLerp(true, 0,1,3,true);
        }

        /// <summary>
        /// Clears both static special flags for a new game. The button manager is started only when
        /// modifier bubbles are not blocked.
        /// </summary>
        public void StartGame()
        {
            if (FlagSettings.BlockNewLandBattleModifierBubbles == false)
            {
                this.attackbuttonmanager.StartGame();
            }
            SpecialAttackIsActive = false;
            SpecialAttackJustFinished = false;
        }

        public void ChainComplete()
        {
            if (FlagSettings.BlockNewLandBattleModifierBubbles == false)
            {
                attackbuttonmanager.AddChain();
            }
        }

        /// <summary>
        /// Appends every attack in order to SkillsWaitingToBeRendered and calls SetAttackState
        /// once, on the first attack, so an empty list changes nothing. While the tutorial
        /// chain-block flag is set, nothing is appended.
        /// </summary>
        internal static void AddAttacksFromQueue(List<HeroSkillAndLevelPair> attacks, SpecialAttackManager specialattackmanager)
        {
            if (TutorialForcedItems.SpecialFlagForTutorial_LandBattle_BlockChains == false)
            {
                for (int i = 0; i < attacks.Count; i++)
                {
                    SkillsWaitingToBeRendered.Add(attacks[i]);
                    if (i == 0)
                    {
                        specialattackmanager.SetAttackState(true);
                    }
                }
            }
        }

        public void ArmiesStartedFiringNow()
        {
            SpecialAttackIsActive = true;
        }

        void CheckNewAttack()
        {

        }

        public void UpdateSpecialAttackManager(float DeltaTime, Player player, LandBattleHistoryContainer_ForSpecials battlehistoryholder, LandBattleCombat.COMBATSTATE combatstate, AttackingGroupController playerAttackingGroupController)
        {
            if (player.stats.LandBattlesWon == 0 && LandBattleLocationManager.CurrentStageInLandBattle == 0)
            {
            }


            // When this flag is set, nothing below runs: no button input, no queue movement, no
            // renderer or XP updates, and no lerp refresh.
            if (FlagSettings.BlockNewLandBattleModifierBubbles == false)
            {

                // Returns HEROSKILL.None when no button was touched this frame. Otherwise
                // ButonIndex and Level describe the touched button.
                HEROSKILL skilltouched = this.attackbuttonmanager.UpdateAttackButtonManager(DeltaTime, player, out int ButonIndex, out int Level);
                if (skilltouched != HEROSKILL.None)
                {
                    // With no player group, the tap always counts. With a group, at least one
                    // character must still be alive, or the tap is discarded.
                    bool UnitAlive = false;
                    if (playerAttackingGroupController == null)
                    {
                        UnitAlive = true;
                    }
                    else if (playerAttackingGroupController.GetNumberOfCharactersAlive() > 0)
                    {
                        UnitAlive = true;
                    }

                    if (UnitAlive)
                    {
                        // The start point sent with the skill is the button's vLocation plus
                        // ScrollOnOffset and ButtonCorePosition. A false return means the queue
                        // did not take the skill, so the button gets the blocked handling instead
                        // of Activate.
                        bool ChainSuccuess = this.specialqueuemanager.AddNewheroskill(skilltouched, this.attackbuttonmanager.Buttons[ButonIndex].vLocation + this.attackbuttonmanager.ScrollOnOffset + this.attackbuttonmanager.ButtonCorePosition, Level);

                        if (ChainSuccuess == false)
                        {
                            this.attackbuttonmanager.TappOnButtonBlocked(ButonIndex);
                        }
                        else
                        {
                            this.attackbuttonmanager.Activate(ButonIndex);
                        }
                        if (combatstate == COMBATSTATE.Fighting)
                        {
                        }
                    }
                    else
                    {
                        skilltouched = HEROSKILL.None;
                    }
                }


                if (combatstate == COMBATSTATE.Fighting)
                {
                    // Queued skills move to the pending list only while fighting and before the
                    // revised battle handler reports the battle done. Passing true asks the queue
                    // to consume them.
                    if (RevisedBattleController.RevisedBattleHandler.BattleIsDone == false)
                    {
                        AddAttacksFromQueue(this.specialqueuemanager.GetQueuedAttacks(true), this);
                    }
                }
                if (TutorialForcedItems.SpecialFlagForTutorial_LandBattle_BlockChains == false)
                {
                    SpawnWaitTimer -= DeltaTime;
                }
                // A skill starts only when a special is already running or the state is Fighting,
                // at least one skill is pending, and the spawn timer has run out. For example,
                // with three pending skills each start resets the timer to 1.5, so the third
                // begins no sooner than 3 seconds after the first.
                if (SpecialAttackManager.SpecialAttackIsActive || combatstate == COMBATSTATE.Fighting)
                {
                    if (SkillsWaitingToBeRendered.Count > 0 && SpawnWaitTimer <= 0f)
                    {
                        SpecialAttackIsActive = true;
                        SpawnWaitTimer = 1.5f;
                        this.attackrenderer.StartAttack(SkillsWaitingToBeRendered[0].heroskill, SkillsWaitingToBeRendered[0].HeroLevel);
                        this.clashrenderer.SetUpNewAttack(SkillsWaitingToBeRendered[0].heroskill, SkillsWaitingToBeRendered[0].HeroLevel, EnemyArmyManager.PrimaryStrengthForTheCurrentEnemySquad_UsedInBattleCalculator, this.xpdropmanager, player);
                        // The head entry feeds both renderers and the history before it is
                        // removed, so these steps must stay in this order.
                        battlehistoryholder.DoSpecialAttack(SkillsWaitingToBeRendered[0]);
                        SkillsWaitingToBeRendered.RemoveAt(0);
                    }
                }

                if (xpdropmanager != null)
                {
                    xpdropmanager.UpdateXPDropManager(DeltaTime);
                }

                this.specialqueuemanager.UpdateSpecialQueueManager(DeltaTime);
                bool stillattacking = this.attackrenderer.UpdateAttackRenderer(DeltaTime);

                // When the renderer's flag comes back false while a special is marked active, the
                // special ends and BattleIsActive is cleared.
                if (SpecialAttackManager.SpecialAttackIsActive == true && stillattacking == false)
                {
                    stillattacking = false;
                    BattleIsActive = false;
                    SpecialAttackIsActive = false;
                }

                if (TutorialForcedItems.SpecialFlagForTutorial_LandBattle_BlockChains == false)
                {
                    this.lerper_forExternalUI.UpdateLerpHandler(DeltaTime);
                    // When no special is active and the lerp still aims at anything but 0, it is
                    // retargeted to 0 and advanced once more this frame so the return starts at
                    // once.
                    if (SpecialAttackIsActive == false && lerper_forExternalUI.TargetValue != 0)
                    {
                        this.lerper_forExternalUI.SetLerp(false, 0, 0,3, false);
                        this.lerper_forExternalUI.UpdateLerpHandler(DeltaTime);
                    }
                }
                SpecialAttackLerperForAllUI = this.lerper_forExternalUI.Value;
                this.clashrenderer.UpdateClashRenderer(DeltaTime);
            }
        }

        /// <summary>
        /// Hands the end-of-battle data to the history holder; the manager changes none of its own
        /// state here.
        /// </summary>
        public void BattleComplete(LandBattleHistoryContainer_ForSpecials battlehistoryholder, PlayerArmyHolder playerarmyholder, int NumberOfCharactersAliveAtEnd, LB_HealthBars lbhealthbarmanager)
        {
            battlehistoryholder.BattleComplete_ResetUnitHealthFromSpecialAttack(playerarmyholder, NumberOfCharactersAliveAtEnd, lbhealthbarmanager);
        }

        /// <summary>
        /// Draws only the attack renderer's behind-characters layer and, unlike
        /// DrawSpecialAttackManager, ignores both blocking flags.
        /// </summary>
        public void DrawSpecialAttackManagerBehindCharacters(SpriteBatch pointspritebatch)
        {
            this.attackrenderer.DrawAttackRendrererBehindCharacters(pointspritebatch);
        }
        public void DrawSpecialAttackManager(SpriteBatch pointspritebatch)
        {
            if (FlagSettings.BlockNewLandBattleModifierBubbles == false)
            {
                if (TutorialForcedItems.SpecialFlagForTutorial_LandBattle_BlockChains == false)
                {
                    // The queue is drawn pushed down by SpecialAttackLerperForAllUI × 400 pixels,
                    // for example 200 pixels when the lerp is at 0.5.
                    this.specialqueuemanager.DrawSpecialQueueManager(pointspritebatch, this.attackbuttonmanager.ScrollOnOffset + new Vector2(0f, SpecialAttackLerperForAllUI * 400f));
                    this.attackbuttonmanager.DrawAttackButtonManager(pointspritebatch);
                    if (xpdropmanager != null)
                    {
                        this.xpdropmanager.DrawXPDropManager(pointspritebatch);
                    }
                    this.attackrenderer.DrawAttackRendrere(pointspritebatch);
                    this.clashrenderer.DrawClashRenderer(pointspritebatch);
                }
            }
        }

        public List<HeroSkillAndLevelPair> GetQueuedAttacks(bool Consume)
        {
            return specialqueuemanager.GetQueuedAttacks(Consume);
        }
    }
}
