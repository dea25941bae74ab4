/*
 * Runs one player-versus-player beach battle from the boat's arrival to the army's return. The
 * constructor builds the boat manager first, then the army manager, which takes the boat from the
 * boat manager's arrival manager. StartBattle settles the whole result at once through the battle
 * simulator. It also reports the outcome to analytics, applies draw, loss or victory handling, and
 * hands the surviving unit counts to the army manager for the on-screen attack. Each frame, the
 * update lets the army leave its waiting state once the boat reports ready. It marks the battle
 * complete when the army reaches its return-to-boat state.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using SEngine;

using FendeMex.Economy;
using FendeMex.BeachBattle.BattleSimulator;
using FendeMex.Game.World.Data;
using FendeMex.Gashapon.GashaponCalculator;
using FendeMex.Game;
using FendeMex.Gashapon;
using FendeMex.TownMenu;
using FendeMex.TownMenu.RoutePicker;
using FendeMex.Game.GameBoat.BoatArmy;
using FendeMex.PVPRaid.Oponent;
using GashaponCalculator = FendeMex.Gashapon.GashaponCalculator;

namespace FendeMex.BeachBattle.PVPBattleDisplay.ArmyBoatAndBattle
{
    class ArmyBoatAndBattleManager
    {
        public bool BattleWasCompleted = false;
        public bool PlayerWonBattle = false;
        public bool WasADraw = false;
        public PVPBattleBoatManager boatmanager;
        public FendeMex.Gashapon.GashaponCalculator.GachaGen gachagen;
        BattleSimulatorManager battlesimulator;
        float DEBUG_PLACEHOLDERTIMER;
        public int RemainingPlayerUnitsAlive = 0;
        public int RemainingEnemyUnitsAlive = 0;
        PVPBattleBoatArmyManager pvpbattleboatarmymanager;

        public ArmyBoatAndBattleManager(Player player)
        {
           boatmanager = new PVPBattleBoatManager(player);
            BattleWasCompleted = false;
            battlesimulator = new BattleSimulatorManager();
            // This must follow the boatmanager assignment, because it reads the boat through
            // boatmanager's arrival manager.
            pvpbattleboatarmymanager = new PVPBattleBoatArmyManager(player,boatmanager.boatarrivalmanager.GetBoatFromArrival());
        }

        public void LaunchVikings() {
            pvpbattleboatarmymanager.LaunchVikings();
        }

        /// <summary>
        /// The outcome is fully computed here before anything is animated, so the later army
        /// animation only plays back the remaining-unit counts set below.
        /// </summary>
        public void StartBattle(Player player)
        {
            DEBUG_PLACEHOLDERTIMER = 5f;
            gachagen = new GachaGen();
            gachagen.GeneratePVPGacha();

            PlayerBoatData data = player.boatdatamanager.GetMostRecentlySelectedBoatData();
            // The army is checked against the seats built on the most recently selected boat and
            // the maximum seats for that boat type, before any ally power is added.
            player.playerarmy.FullyVallidatePVPArmyForPlayer(
                player,
                 data.SeatsBuilt,
                BoatCosts.GetMaximumSeatsForThisBoat(data.ThisBoatType));

            // Ally power is added after validation, so the seat check never sees it.
            if (player.playerpvpinfo.HasAlly)
            {
                player.playerarmy.PVParmy.AddPVP_Ally_ToPower(player.playerpvpinfo);
            }

            // This is recorded after validation and the ally addition, so it holds the troop count
            // that actually enters the simulator.
            RaidCharacterManager.ArmyUnitsAtStartOfBattle = player.playerarmy.PVParmy.NumberOfStandardTroopsInArmy;

            Army PVPOpponentArmy = OponentManager.currentoponent.GetPVPArmy();

            float DEBUG_PVP_ALLY_POWER;
            float Player_Army_Power;
            // Besides the win flag, the call fills WasADraw and both remaining-unit counts, which
            // the steps below depend on.
            PlayerWonBattle = battlesimulator.DoBattle(TownName.None, player.playerarmy.PVParmy, out WasADraw, out RemainingPlayerUnitsAlive, out RemainingEnemyUnitsAlive, PVPOpponentArmy, out DEBUG_PVP_ALLY_POWER, out Player_Army_Power, false);

            if (RouteSelectionManager.currentlyselectedRoute == Route.MultiPlayer)
            {
                player.pvp_ticketsystem.PVPBattleStarted_SetTime(false, false, WasADraw, player, false);
            }

            // A draw is excluded here, so a win is reported only when the simulator returned true
            // and no draw was flagged.
            if (PlayerWonBattle && !WasADraw)
            {
                Annalytics.gpgs.Gpgs_Battle.WonAPVPBattle(player);
            }
            if (WasADraw)
            {
                Annalytics.gpgs.Gpgs_Battle.DrewAPVPBattle(player);
            }
            else if (!PlayerWonBattle)
            {
                Annalytics.gpgs.Gpgs_Battle.LostAPVPBattle(player);
            }

            // Exactly one handler runs. A draw takes precedence over the win flag, and every
            // non-draw win goes to HandleAllyVictory whether or not HasAlly is set.
            if (WasADraw)
            {
                PVP_LossHandler.PVPLossHandling.HandleDraw(player);
            }
            else if (!PlayerWonBattle)
            {
                PVP_LossHandler.PVPLossHandling.HandleLoss(player);
            }
            else
            {
                PVP_LossHandler.PVPLossHandling.HandleAllyVictory(player);
            }
            // The counts must be passed in before the state switches to ATTACK, so the attack
            // phase starts from the simulated result.
            pvpbattleboatarmymanager.InitAttackParams(RemainingPlayerUnitsAlive, RemainingEnemyUnitsAlive,WasADraw,player);
            pvpbattleboatarmymanager.state = PVPArmyState.ATTACK;
        }

        public void StartCameraTransitionToBattleFieldFromSea(bool IsNemesis)
        {
            boatmanager.StartPVPBattle(IsNemesis);
        }

        public void UpdateBoatBattleManagerForNemesis(float DeltaTime)
        {
            boatmanager.UpdateNemesisBattleManager(DeltaTime);
        }

        /// <summary>
        /// A ready boat only moves the army out of the waiting state; any other army state is left
        /// alone. BattleWasCompleted latches true the first time the army reaches RETURN_TO_BOAT
        /// and is never cleared in this class.
        /// </summary>
        public void UpdateArmyBoatAndBattleManager(float DeltaTime)
        {
            bool ready = false;
            boatmanager.UpdatePVPBattleBoatManager(DeltaTime, out ready);

            if (ready)
            {
                if (pvpbattleboatarmymanager.state == PVPArmyState.WAITING_TO_JUMP_OUT_OF_BOAT_AND_ASSEMBLE)
                    pvpbattleboatarmymanager.state = PVPArmyState.JUMP_OUT_AND_ASSEMBLE_ARMY;
            }

            pvpbattleboatarmymanager.UpdatePVPBattleBoatArmyManager(DeltaTime);

            if (!BattleWasCompleted)
            {
                if (pvpbattleboatarmymanager.state == PVPArmyState.RETURN_TO_BOAT)
                {
                    BattleWasCompleted = true;
                }
            }
        }

        /// <summary>
        /// The army is drawn before the boat, so with in-order sprite drawing the boat appears over
        /// the army.
        /// </summary>
        public void DrawArmyBoatAndBattleManager(SpriteBatch pointspritebatch)
        {
            pvpbattleboatarmymanager.DrawPVPBattleBoatArmyManager(pointspritebatch);
            boatmanager.DrawPVPBattleBoatManager(pointspritebatch);
        }
    }


    /// <summary>
    /// A static counter starting at zero; its value is shared process-wide and is not reset when a
    /// new battle manager is built.
    /// </summary>
    class StaticIntForCount
    {
        internal static int KillIndex_UID = 0;
    }
}
