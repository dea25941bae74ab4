using System;
using System.Linq;
using System.Reflection;
using FendeMex;
using FendeMex.BeachBattle.BattleSimulator;
using FendeMex.Economy;
using FendeMex.LandBattles;
using FendeMex.LandBattles.LandBattleCombat;
using FendeMex.LandBattles.LandBattleEnvironmentData;
using FendeMex.LandBattles.LandBattleTutorials;
using FendeMex.LandBattles.RevisedBattleController;
using FendeMex.LandBattles.SpecialAttack.SpecialButton;
using FendeMex.TownMenu.RoutePicker;
using Microsoft.Xna.Framework;
using GameObject = SEngine.GameObject;
using RenderMath = SEngine.RenderMath;
using Xunit;

public class LandBattleTests
{
    [Fact]
    public void AttackUnitStatsRoundUpToATenthAndCombineBySum()
    {
        GenericAttackUnit unit = new GenericAttackUnit();
        unit.SetUp(0.53f, 1.21f, 2f);
        Assert.Equal(0.6f, unit.Evade, 3);
        Assert.Equal(1.3f, unit.AttackDmg, 3);
        Assert.Equal(2f, unit.Critical, 3);

        GenericAttackUnit other = new GenericAttackUnit();
        other.SetUp(1f, 1f, 1f);
        unit.Combine(other);
        Assert.Equal(6.9f, unit.GetTotal(), 3);
    }
}

/// <summary>
/// Land battles in the running game, led there as the map's launch does (MenuManager.GoToGame).
/// Taps: the battle sign while waiting, the first hero button now and then, else the row bar and
/// the tutorial bubbles; the chain that the chains tutorial waits for is the row bar's chain event
/// (CombatManager.ChainComplet), since three timed bar hits in a row are impractical here.
/// </summary>
[Collection("The game")]
public class LandBattleRunTests
{
    readonly GameRun run;
    public LandBattleRunTests(GameRun run) { this.run = run; }

    static object F(object obj, params string[] path)
    {
        foreach (string p in path)
        {
            Type t = obj?.GetType();
            while (t != null && t.GetField(p, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance) == null) t = t.BaseType;
            obj = t?.GetField(p, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(obj);
        }
        return obj;
    }

    object Wave { get { return F(run, "game", "gamestatemanager", "landbattlemanager", "landbattlewavemanager"); } }
    object Combat { get { return F(Wave, "combatmanager"); } }
    object Buttons { get { return F(Combat, "specialattackmanager", "attackbuttonmanager"); } }

    void StartLandBattle()
    {
        run.ToTownMenu();
        Game1.screenfade.BeginFade(true);
        Game1.nextgamestate = GameState.LandBatttleSetUp;
        Game1.IsPlayingLandBattle = true;
        Assert.True(run.RunUntil(() => Game1.gamestate == GameState.LandBattle && Wave != null, 400));
    }

    bool Drive(Func<bool> done, int frames = 4000)
    {
        for (int f = 1; f < frames && Game1.gamestate == GameState.LandBattle && !done(); f++)
        {
            if (LandTutorialChecker.landbattletutorialtyoe == NEWTUTORIALS.ShownFirstIntroForLandBattleChains && landBattkleTutorialManager.TutorialActive && f % 50 == 0)
                ((CombatManager)Combat).ChainComplet();
            if (f % 10 != 0) { run.RunUntil(() => false, 1); continue; }
            Vector2 at = new Vector2(800, 400);
            GameObject sign = F(Wave, "landbattlestartscreen", "battlestartmanager", "battlestartsign") as GameObject;
            if (F(Wave, "battlestate").Equals(LANDBATTLESTATE.LandBattleWaitingToStart) && f % 20 == 0)
                at = RenderMath.TranslateWorldOffsetDistanceToScreenSpace(sign, false, false, 0, 0) - new Vector2(0, sign.scale * sign.DrawRect.Height / 2);
            else if (Buttons != null && f % 30 == 0)
                at = ButtonAt(0);
            run.Tap(at);
        }
        return done();
    }

    Vector2 ButtonAt(int i)
    {
        AttackButtonManager_Internal buttons = (AttackButtonManager_Internal)Buttons;
        return buttons.Buttons[i].vLocation + buttons.ScrollOnOffset + buttons.ButtonCorePosition;
    }

    [Fact]
    public void ALandBattleStartsFromTheMapLaunchAndItsArmiesFightToTheSimulatedResult()
    {
        StartLandBattle();
        int stamina = run.Player.stam.StaminaRemaining;
        int cost = new StaminaCosts().GetCostForPlay(true, RouteSelectionManager.GetIndexForTown(), RouteSelectionManager.CurrentWave);
        Assert.True(Drive(() => F(Combat, "combatstate").Equals(COMBATSTATE.Fighting)));
        Assert.Equal(stamina - cost, run.Player.stam.StaminaRemaining);

        // The fight plays out the result the simulator gave the HUD: that many survivors on each side.
        int enemiesLeft = (int)F(Combat, "vsHud", "EnemyUnitsRemaining");
        Assert.True(Drive(() => RevisedBattleHandler.BattleIsDone && !F(Combat, "combatstate").Equals(COMBATSTATE.Fighting)));
        Assert.Equal(Math.Max(enemiesLeft, 0), ((EnemyArmyManager)F(Combat, "enemyarmy")).mobcontroller.MobGuys.Count(c => c.bActive));
    }

    [Fact]
    public void WinningALandBattleTakesTheTownCountsTheWinAndSavesIt()
    {
        int won = run.Player.stats.LandBattlesWon;
        StartLandBattle();
        int town = RouteSelectionManager.GetIndexForTown(), wave = RouteSelectionManager.CurrentWave;
        Assert.True(Drive(() => LandBattleLocationManager.GameIsOver, 8000));
        Assert.False(LandBattleLocationManager.PlayerLostGame);
        Assert.True(run.RunUntil(() => { run.Tap(new Vector2(512, 400)); return Game1.gamestate == GameState.Menu; }, 1000));

        Assert.Equal(won + 1, run.Player.stats.LandBattlesWon);
        Assert.NotEqual(TOWNSTATUS.NeverTaken, run.Player.trophy_andworldprogress.trophiesandprogress_FullWave[wave].relicstatuses[town].ThisTownStatus);
        Player saved = new Player(0);
        Assert.True(saved.LoadThisPlayer(false));
        Assert.Equal(won + 1, saved.stats.LandBattlesWon);
    }
}
