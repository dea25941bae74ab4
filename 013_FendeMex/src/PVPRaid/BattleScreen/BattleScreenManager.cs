/*
 * Runs the PVP raid battle screen. It checks whether this player's UID is in the current
 * opponent's nemesis list, then drives either the nemesis update path or the regular display
 * sequence on the army boat manager. Callers construct it, call
 * PlayerCompletedCharacterSelect_ActivateBoatNow to create the boat and display managers, then
 * call StartBattle, then update and draw each frame. The update returns true when the display
 * manager's update returns true or after 25 seconds of updates. It also sets an out flag when loot
 * detonation should start.
 */
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Localization;
using FendeMex;
using FendeMex.PVPRaid.Oponent;
using FendeMex.BeachBattle.PVPBattleDisplay.ArmyBoatAndBattle;
using FendeMex.BeachBattle.PVPBattleDisplay;
using FendeMex.Network.PVP;
using FendeMex.Annalytics.gpgs;
using FendeMex.Network.Messages;




namespace FendeMex.PVPRaid.BattleScreen
{
    class BattleScreenManager
    {
        /// <summary>
        /// Seconds left before UpdatebattleScreenManager forces a return of true; it starts at 25
        /// and drops by each frame's DeltaTime.
        /// </summary>
        float BUGFIX_HACK_AutoEndBattleAFterThisTime;
        enum PVPBattleState
        {
            Starting_CameraLerpaingToLoot,
            RevealPlayer,
            RevealVs,
            RevealEnemyStrength,
            EnemyArmyRunIn,
            Fight,
            LosersRetreat,
            Results
        }
        PVPBattleState pvpbattlestate;

        public PVPBattleDisplayManager pvpbattledisplaymanager;
        public ArmyBoatAndBattleManager armyboatandbattlemanager;

        bool BattleStarted;
        public bool BoatIsActive;
        public bool IsNemesisBattle;

        /// <summary>
        /// The player argument is not read here; the boat and display managers are only created
        /// later, by PlayerCompletedCharacterSelect_ActivateBoatNow.
        /// </summary>
        public BattleScreenManager(Player player)
        {
         
            BoatIsActive = false;

            this.BattleStarted = false;
            this.BUGFIX_HACK_AutoEndBattleAFterThisTime = 25;
     
        }
        /// <summary>
        /// This must run before StartBattle, UpdatebattleScreenManager or any draw with
        /// BoatIsActive set, since those all use the two managers created here.
        /// </summary>
        public void PlayerCompletedCharacterSelect_ActivateBoatNow(Player player)
        {
            this.BoatIsActive = true;

            this.armyboatandbattlemanager = new ArmyBoatAndBattleManager(player);

            this.pvpbattledisplaymanager = new PVPBattleDisplayManager(player);
        }
        public void StartBattle(Player player)
        {
            // CheckNemesis runs first because both the camera setup and the sea-to-battlefield
            // transition take IsNemesisBattle.
            this.CheckNemesis(player);
            PVP_RaidCameraManager.SetCameraForStartOfBattle(this.IsNemesisBattle);
            this.BattleStarted = true;
            this.armyboatandbattlemanager.StartCameraTransitionToBattleFieldFromSea(this.IsNemesisBattle);

        }
        void CheckNemesis(Player player)
        {
            this.IsNemesisBattle = false;
            bool t;
            string MyUID = player.socialData.GetThisUID(Spring.Comms.SocialType.Facebook, out t);
            // The UID is only compared when GetThisUID reports success through t; otherwise
            // IsNemesisBattle stays false.
            if (t)
            {
                for (int i = 0; i < FendeMex.PVPRaid.Oponent.OponentManager.currentoponent.NemesisUID.Count; i++)
                {
                    // Every matching entry sets the flag and fires the analytics call, so a UID
                    // listed twice reports twice.
                    if (MyUID== FendeMex.PVPRaid.Oponent.OponentManager.currentoponent.NemesisUID[i])
                    {
                        this.IsNemesisBattle = true;
                        FendeMex.Annalytics.gpgs.Gpgs_Battle.WasDefeatedAsNemesis();
                    }
                }
            }
        }
        public bool UpdatebattleScreenManager(float DeltaTime,Player player,out bool StartDetonatingLootNow)
        {
            bool ForceReturn= false;
            StartDetonatingLootNow = false;

            // Nemesis battles skip the display manager, so ForceReturn and StartDetonatingLootNow
            // stay false unless the timer below runs out.
            if (IsNemesisBattle)
            {
                this.armyboatandbattlemanager.UpdateBoatBattleManagerForNemesis(DeltaTime);
            }
            else
            {
                bool op;
                ForceReturn = this.pvpbattledisplaymanager.UpdatePVPBattleDisplayManager(DeltaTime, out op, this.armyboatandbattlemanager.BattleWasCompleted, this.armyboatandbattlemanager.PlayerWonBattle,this.armyboatandbattlemanager.WasADraw,player, out StartDetonatingLootNow,this.armyboatandbattlemanager.gachagen);
                // op signals that the display sequence is ready for the army fight to begin.
                if (op)
                {
                    this.armyboatandbattlemanager.StartBattle(player);
                }
            }
            if (this.BoatIsActive)
            {
                
                this.armyboatandbattlemanager.UpdateArmyBoatAndBattleManager(DeltaTime);
            }

            // ForceReturn is set only on the frame the countdown crosses zero, e.g. 0.01 left
            // minus a 0.016 step; after that the > 0 test skips this block.
            if (this.BUGFIX_HACK_AutoEndBattleAFterThisTime > 0)
            {
                this.BUGFIX_HACK_AutoEndBattleAFterThisTime -= DeltaTime;
                if (this.BUGFIX_HACK_AutoEndBattleAFterThisTime <= 0)
                {
                    ForceReturn = true;
                }
            }
            return ForceReturn;
        }
        public void DrawbattleScreenManager(SpriteBatch pointspritebatch)
        {
            if (this.BoatIsActive)
            {
                this.armyboatandbattlemanager.DrawArmyBoatAndBattleManager(pointspritebatch);
                this.pvpbattledisplaymanager.DrawPVPBattleDisplayManager(pointspritebatch);
            }
        }
    }
}
