/*
 * Checks the land-battle rules two ways: plain objects (attack-unit stats, the battle simulator,
 * the fight handler, specials and siege-tower purchases) are built and called directly, and whole
 * battles are played in the shared GameRun game by stepping frames and tapping reference-screen
 * points. The running tests reach the battle's screens by walking field paths through
 * GameRun.Field, read afresh each time. Drive is their main loop: it steps frames and taps the
 * battle sign, the first hero button or a default point on a fixed rhythm, until a condition holds
 * or the battle state ends. The running tests share one game and its save, so InDeclaredOrder
 * keeps them in written order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using FendeMex;
using FendeMex.BeachBattle.BattleSimulator;
using FendeMex.Economy;
using FendeMex.GenericUI;
using FendeMex.HeroInfo;
using FendeMex.HeroInfo.HeroSpecials;
using FendeMex.LandBattles;
using FendeMex.LandBattles.ArmyAndHud;
using FendeMex.LandBattles.SiegeTower;
using FendeMex.LandBattles.LandBattleCombat;
using FendeMex.LandBattles.LevlledButtons;
using FendeMex.LootUsage;
using FendeMex.Annalytics.gpgs;
using FendeMex.LandBattles.LandBattleEnvironmentData;
using FendeMex.LandBattles.LandBattleTutorials;
using FendeMex.LandBattles.RevisedBattleController;
using FendeMex.LandBattles.SpecialAttack.SpecialButton;
using FendeMex.TownMenu.RoutePicker;
using Microsoft.Xna.Framework;
using GameObject = SEngine.GameObject;
using RenderMath = SEngine.RenderMath;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

public class LandBattleTests
{
    /// <summary>
    /// SetUp rounds each stat up to a tenth (0.53 to 0.6, 1.21 to 1.3, 2 stays 2); Combine then
    /// adds the other unit's stats, so the total is 0.6 + 1.3 + 2 + 3 × 1 = 6.9.
    /// </summary>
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

    /// <summary>
    /// One queued skill reads back as a single queued attack when asked with false; queuing a
    /// second must put its icon at a different location from the first's, both read from the
    /// private queueicons list.
    /// </summary>
    [Fact]
    public void PeekingAtTheSpecialQueueKeepsTheNextIconOutOfTheTakenSlot()
    {
        var queue = new FendeMex.LandBattles.SpecialAttack.SpecialQueue.SpecialQueueManager();
        queue.AddNewheroskill(HEROSKILL.FireWave_LB, Vector2.Zero, 0);
        Assert.Single(queue.GetQueuedAttacks(false));
        queue.AddNewheroskill(HEROSKILL.FireWave_LB, Vector2.Zero, 0);
        var icons = (System.Collections.IList)GameRun.Field(queue, "queueicons");
        Assert.NotEqual(((GameObject)icons[0]).vLocation, ((GameObject)icons[1]).vLocation);
    }
}

public class LandCombatRuleTests
{
    /// <summary>
    /// An army defined only by its primary unit's three stats and its unit count, which is all
    /// these tests set.
    /// </summary>
    static Army LandArmy(float evade, float attack, float critical, int units)
    {
        Army army = new Army();
        army.PVP_PrimaryUnit = new GenericAttackUnit { Evade = evade, AttackDmg = attack, Critical = critical };
        army.LANDBATTLE_TotalUnits_IncludingHeroes = units;
        return army;
    }

    [Fact]
    public void TheSimulatorWinsOnEvadeTimesTroopsLessDamageAndKeepsTheWinnersShareOfPower()
    {
        BattleSimulatorManager simulator = new BattleSimulatorManager();
        bool draw;
        int player, enemy;
        float playerLeft, enemyLeft;

        // 2x10 - 1 beats 1x5 - 3; the player keeps 1 - 3/6 of its 10 troops (heroes count in land battles).
        Assert.True(simulator.DoBattle(0, LandArmy(2, 3, 1, 10), out draw, out player, out enemy, LandArmy(1, 1, 1, 5), out playerLeft, out enemyLeft, true));
        // The winner's survivors come out as its share times its troops (0.5 × 10 = 5), and the
        // loser keeps none.
        Assert.Equal((5, 0, 0.5f), (player, enemy, playerLeft));

        // Swapping the armies swaps the outcome: DoBattle returns false, no draw, and the enemy
        // now keeps the same 5 troops and 0.5 share.
        Assert.False(simulator.DoBattle(0, LandArmy(1, 1, 1, 5), out draw, out player, out enemy, LandArmy(2, 3, 1, 10), out playerLeft, out enemyLeft, true));
        Assert.Equal((false, 0, 5, 0.5f), (draw, player, enemy, enemyLeft));

        // Equal armies score alike (1 × 5 − 1 = 4 each), which counts as a draw: DoBattle returns
        // false and each side is reported with 1.
        Assert.False(simulator.DoBattle(0, LandArmy(1, 1, 1, 5), out draw, out player, out enemy, LandArmy(1, 1, 1, 5), out playerLeft, out enemyLeft, true));
        Assert.Equal((true, 1, 1), (draw, player, enemy));
    }

    [Fact]
    public void TheFightPlaysOutTheSimulatedDeathsAndLeavesOneEnemyWhenBothWouldFall()
    {
        RevisedBattleHandler handler = new RevisedBattleHandler();
        // A fight with 3 and 0 survivors out of 10 players and 8 enemies: all 8 enemies fall and
        // 10 − 3 = 7 players do.
        handler.SetUpBattle(3, 0, 10, 8);
        Assert.Equal((8, 7), (handler.EnemiesKilledCounter, handler.PlayersKilledCounter));

        // With no survivors on either side every player falls (10); the enemy kill counter still
        // reads 8, but the private EnemyUnitsRemaining is left at 1.
        handler.SetUpBattle(0, 0, 10, 8);
        Assert.Equal((8, 10), (handler.EnemiesKilledCounter, handler.PlayersKilledCounter));
        Assert.Equal(1, (int)typeof(RevisedBattleHandler).GetField("EnemyUnitsRemaining", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(handler));
    }

    [Fact]
    public void ASpecialKillsItsShareOfTheSquadDoubledAgainstTheSquadsOwnStrength()
    {
        // The fire wave's level-0 power pack gives the strength and primary type that every case
        // below is measured against.
        LandBattlePowerPack pack = HeroSpecialsLandBattle.GetLandBattleAttackPower(HEROSKILL.FireWave_LB, 0);
        float power = pack.GetPrimaryStrength();
        LandBattleHistoryContainer_ForSpecials holder = new LandBattleHistoryContainer_ForSpecials();
        FieldInfo enemyUnit = typeof(LandBattleHistoryContainer_ForSpecials).GetField("Enemy_attackunit", BindingFlags.NonPublic | BindingFlags.Instance);
        // Runs one special against a fresh enemy unit whose attack and critical each hold half of
        // enemyTotal, with 50 alive enemies and a new, empty kill list; the statics are reset on
        // each call because Single below needs exactly one entry.
        int Kills(HeroSkillPrimaryType squadStrength, float enemyTotal)
        {
            holder.StartNeBattle();
            enemyUnit.SetValue(holder, new GenericAttackUnit { AttackDmg = enemyTotal / 2, Critical = enemyTotal / 2 });
            LandBattleHistoryContainer_ForSpecials.CureentAliveEnemies = 50;
            LandBattleHistoryContainer_ForSpecials.KillThisManyEnemiesNow = new List<int>();
            EnemyArmyManager.PrimaryStrengthForTheCurrentEnemySquad_UsedInBattleCalculator = squadStrength;
            holder.DoSpecialAttack(new HeroSkillAndLevelPair(HEROSKILL.FireWave_LB, 0));
            return LandBattleHistoryContainer_ForSpecials.KillThisManyEnemiesNow.Single();
        }
        // A primary type other than the pack's, so the doubling can be seen to apply only when the
        // squad's strength matches.
        HeroSkillPrimaryType other = pack.heroSkillPrimaryType == HeroSkillPrimaryType.Evade ? HeroSkillPrimaryType.Critical : HeroSkillPrimaryType.Evade;

        // Against an enemy five times the special's power it kills 50 / 5 = 10; when the squad's
        // strength is the special's own type it kills twice that, 20; against an enemy only as
        // strong as the special it kills all 50.
        Assert.Equal(10, Kills(other, power * 5));
        Assert.Equal(20, Kills(pack.heroSkillPrimaryType, power * 5));
        Assert.Equal(50, Kills(other, power));
        // The fire wave is a debuff: it also takes its power off the enemy's matching stat.
        Assert.Equal(0f, ((GenericAttackUnit)enemyUnit.GetValue(holder)).Critical);

        // The winds of Njord add their power to the player's army for good.
        holder.DoSpecialAttack(new HeroSkillAndLevelPair(HEROSKILL.WindsOfNjord__TRAIL_LB, 0));
        // BuffToGivePlayer is private and read by reflection; any positive evade shows the buff
        // was given.
        FieldInfo buff = typeof(LandBattleHistoryContainer_ForSpecials).GetField("BuffToGivePlayer", BindingFlags.NonPublic | BindingFlags.Instance);
        Assert.True(((GenericAttackUnit)buff.GetValue(holder)).Evade > 0);
    }
}

/// <summary>The tests of a class in the order they are written.</summary>
public class InDeclaredOrder : ITestCaseOrderer
{
    /// <summary>
    /// Sorts by each test method's metadata token, which follows the order the methods are declared
    /// in the class, so the running tests change the shared game in a known sequence.
    /// </summary>
    public IEnumerable<T> OrderTestCases<T>(IEnumerable<T> testCases) where T : ITestCase
    {
        return testCases.OrderBy(t => ((IReflectionMethodInfo)t.TestMethod.Method).MethodInfo.MetadataToken);
    }
}

/// <summary>
/// Land battles in the running game, led there as the map's launch does (MenuManager.GoToGame).
/// Taps: the battle sign while waiting, the first hero button now and then, else the row bar and
/// the tutorial bubbles; the chain that the chains tutorial waits for is the row bar's chain event
/// (CombatManager.ChainComplet), since three timed bar hits in a row are impractical here.
/// </summary>
[Collection("The game")]
[TestCaseOrderer("InDeclaredOrder", "Tests")]
public class LandBattleRunTests
{
    /// <summary>
    /// The one game of the whole run, given by the "The game" collection; every test here changes
    /// its state and its save.
    /// </summary>
    readonly GameRun run;
    public LandBattleRunTests(GameRun run) { this.run = run; }

    static object F(object obj, params string[] path) { return GameRun.Field(obj, path); }

    /// <summary>
    /// Each of these walks its field path from the game anew on every access, so it is null while
    /// any step is, and never keeps a manager from an earlier battle.
    /// </summary>
    object Wave { get { return F(run, "game", "gamestatemanager", "landbattlemanager", "landbattlewavemanager"); } }
    object Combat { get { return F(Wave, "combatmanager"); } }
    object Buttons { get { return F(Combat, "specialattackmanager", "attackbuttonmanager"); } }

    /// <summary>
    /// From the town menu, does what the map's launch does: starts a fade to black, queues the
    /// land-battle set-up state and flags a land battle, then allows 400 frames for the battle
    /// state and its wave manager to appear.
    /// </summary>
    void StartLandBattle()
    {
        run.ToTownMenu();
        Game1.screenfade.BeginFade(true);
        Game1.nextgamestate = GameState.LandBatttleSetUp;
        Game1.IsPlayingLandBattle = true;
        Assert.True(run.RunUntil(() => Game1.gamestate == GameState.LandBattle && Wave != null, 400));
    }

    /// <summary>
    /// Plays at most frames − 1 rounds, stopping early once done holds or the game leaves the
    /// LandBattle state, in which case the result may be false. Nine rounds in ten step a single
    /// frame; every tenth taps, and a tap itself takes two frames.
    /// </summary>
    bool Drive(Func<bool> done, int frames = 4000, bool toSign = true)
    {
        for (int f = 1; f < frames && Game1.gamestate == GameState.LandBattle && !done(); f++)
        {
            // While the chains tutorial is showing, every 50th round reports a chain as if the row
            // bar had made one.
            if (LandTutorialChecker.landbattletutorialtyoe == NEWTUTORIALS.ShownFirstIntroForLandBattleChains && landBattkleTutorialManager.TutorialActive && f % 50 == 0)
                ((CombatManager)Combat).ChainComplet();
            if (f % 10 != 0) { run.RunUntil(() => false, 1); continue; }
            // The point tapped when neither case below applies.
            Vector2 at = new Vector2(800, 400);
            GameObject sign = F(Wave, "landbattlestartscreen", "battlestartmanager", "battlestartsign") as GameObject;
            // Every 20th round while waiting to start (unless toSign is false), the sign is tapped
            // at its screen position moved up by half its scaled height; otherwise every 30th
            // round goes to the first hero button if the buttons exist. At round 60 the sign wins.
            if (F(Wave, "battlestate").Equals(LANDBATTLESTATE.LandBattleWaitingToStart) && toSign && f % 20 == 0)
                at = RenderMath.TranslateWorldOffsetDistanceToScreenSpace(sign, false, false, 0, 0) - new Vector2(0, sign.scale * sign.DrawRect.Height / 2);
            else if (Buttons != null && f % 30 == 0)
                at = ButtonAt(0);
            run.Tap(at);
        }
        return done();
    }

    /// <summary>
    /// Taps at most taps times, two frames a tap, checking done before each.
    /// </summary>
    bool TapUntil(Vector2 at, Func<bool> done, int taps)
    {
        for (int i = 0; i < taps && !done(); i++)
            run.Tap(at);
        return done();
    }

    /// <summary>
    /// The screen point of button i: its own location plus the bar's scroll offset and core
    /// position, so a button still scrolling in is tapped where it is drawn.
    /// </summary>
    Vector2 ButtonAt(int i)
    {
        AttackButtonManager_Internal buttons = (AttackButtonManager_Internal)Buttons;
        return buttons.Buttons[i].vLocation + buttons.ScrollOnOffset + buttons.ButtonCorePosition;
    }

    /// <summary>
    /// Plays a whole battle to its end (8000 rounds at most), requires a win, then taps the screen
    /// centre until the game is back on the town menu.
    /// </summary>
    void WinALandBattle()
    {
        StartLandBattle();
        Assert.True(Drive(() => LandBattleLocationManager.GameIsOver, 8000));
        Assert.False(LandBattleLocationManager.PlayerLostGame);
        Assert.True(TapUntil(new Vector2(512, 400), () => Game1.gamestate == GameState.Menu, 500));
    }

    [Fact]
    public void WinningALandBattleTakesTheTownCountsTheWinAndSavesIt()
    {
        // The count, town and wave are read before the battle, so the checks below compare against
        // what the win changed.
        int won = run.Player.stats.LandBattlesWon;
        int town = RouteSelectionManager.GetIndexForTown(), wave = RouteSelectionManager.CurrentWave;
        WinALandBattle();

        Assert.Equal(won + 1, run.Player.stats.LandBattlesWon);
        Assert.NotEqual(TOWNSTATUS.NeverTaken, run.Player.trophy_andworldprogress.trophiesandprogress_FullWave[wave].relicstatuses[town].ThisTownStatus);
        // A fresh player loaded from the save file GameRun set up shows the win was written out,
        // not just held in memory.
        Player saved = new Player(0);
        Assert.True(saved.LoadThisPlayer(false));
        Assert.Equal(won + 1, saved.stats.LandBattlesWon);
    }

    [Fact]
    public void ALandBattleStartsFromTheMapLaunchAndItsArmiesFightToTheSimulatedResult()
    {
        StartLandBattle();
        // Stamina is read once the battle has started, so the fall checked below happens between
        // then and the start of the fight.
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
    public void AChargedHeroButtonFiresItsSpecialAttackIntoTheFight()
    {
        StartLandBattle();
        // Waits until the hero buttons exist, have scrolled fully in (offset Y of 0) and are no
        // longer blocked by the tutorial.
        Assert.True(Drive(() => Buttons != null && ((AttackButtonManager_Internal)Buttons).ScrollOnOffset.Y == 0 && !landBattkleTutorialManager.BlockSpecialAttackButton));
        AttackButtonManager_Internal buttons = (AttackButtonManager_Internal)Buttons;
        Assert.NotEqual(FendeMex.HeroInfo.HEROSKILL.None, buttons.Buttons[0].heroSkill);
        for (int i = 0; i < 4; i++)
            ((CombatManager)Combat).ChainComplet();   // four chains of the row bar fill the energy bar

        // The tap spends the button's cost; in the fight the special's kills are reckoned on the enemy squad.
        float full = (float)F(buttons, "barmananager", "BarFullness");
        // Taps at most 50 times until the bar drops; the drop must then be exactly the first
        // button's cost.
        Assert.True(TapUntil(ButtonAt(0), () => (float)F(buttons, "barmananager", "BarFullness") < full, 50));
        Assert.Equal(full - buttons.Buttons[0].CostOfAttack, (float)F(buttons, "barmananager", "BarFullness"));
        // Plays on without sign taps until the history holder records a special; true.Equals makes
        // a null anywhere on the path count as not yet.
        Assert.True(Drive(() => true.Equals(F(Combat, "vsHud", "battlehistoryholder", "HasDoneSpecialAttack")), 4000, false));
        Assert.NotEmpty(LandBattleHistoryContainer_ForSpecials.KillThisManyEnemiesNow);
    }

    [Fact]
    public void TheSiegeTowerOpensItsUpgradesBeforeTheRaidAndClosesBackToIt()
    {
        if (run.Player.stats.LandBattlesWon == 0)
            WinALandBattle();   // the tower is managed after the first win
        StartLandBattle();
        // The upgrade manager is fetched once here and used for the whole test.
        object upgrades = F(Wave, "siegetowermanager", "upgrademanager");
        UIButton open = (UIButton)F(upgrades, "buttonmanager", "UpgradeButton");
        // Waits for the tutorials to end and the upgrade button's lerper to reach 0, without
        // tapping the battle sign.
        Assert.True(Drive(() => !landBattkleTutorialManager.TutorialActive && (float)F(upgrades, "buttonmanager", "lerper", "Value") == 0, 1000, false));
        Assert.True(TapUntil(open.vLocation, () => (bool)F(upgrades, "ShowingUpgradeView"), 100));

        object view = F(upgrades, "managesiegetowermanager");
        // The view must settle on the Summary page with its overlay frame at X = 512, within 0.01,
        // before the back button is tapped.
        Assert.True(run.RunUntil(() => F(view, "currentsigetowerpage").ToString() == "Summary" && Math.Abs(((Vector2)F(view, "overlayframe", "Offset")).X - 512) < 0.01f, 400));
        UIButton back = (UIButton)F(view, "siegetowerupgradespage", "backbutton");
        Assert.True(TapUntil(back.vLocation, () => !(bool)F(upgrades, "ShowingUpgradeView"), 200));
        // Closing the view must leave the raid button unblocked, and the battle must then reach
        // its Battle state within 400 rounds.
        Assert.False(SiegeTowerManager.BlockLandBattleRaidButton);
        Assert.True(Drive(() => F(Wave, "battlestate").Equals(LANDBATTLESTATE.Battle), 400));
    }

    [Fact]
    public void ASiegeTowerRecruitUpgradeIsBoughtOnlyWithItsLootAndAddsATroopOnceItsLevelsFill()
    {
        // A fresh, unsaved player, given exactly the loot for the next recruit upgrade.
        Player player = new Player(0);
        LootList cost = SiegeTowerCosts.GetNextSiegeTowerCost(LevellButtonType.SiegeTower_MoreRecruits, player);
        foreach (LootEntry entry in cost.lootentries)
            player.inventory.GiveLootToPlayer(entry.loottype, entry.GetPieceCount(), player.pvp_ticketsystem, PCSource.t05_hard);
        // Buys while the loot covers the cost; each buy must succeed.
        while (player.inventory.CanPlayerAffordThs(cost))
            Assert.True(player.inventory.TryToBuySiegeTowerUpgrade(player, LevellButtonType.SiegeTower_MoreRecruits, false));
        // Once it no longer can, a further buy is refused and leaves every held loot count
        // unchanged.
        int[] held = cost.lootentries.Select(e => player.inventory.GetItemCount(e.loottype)).ToArray();
        Assert.False(player.inventory.TryToBuySiegeTowerUpgrade(player, LevellButtonType.SiegeTower_MoreRecruits, false));
        Assert.Equal(held, cost.lootentries.Select(e => player.inventory.GetItemCount(e.loottype)).ToArray());

        int troops = player.siegetowerstatus.GetNumberOfTroopsThatCanBeDeployed();
        int levels = SiegeTowerCosts.GetNumberOfLevelsForThisPurchase(LevellButtonType.SiegeTower_MoreRecruits, player);
        // The troop count stays the same until every level of the purchase has been given, and
        // only then rises by one.
        for (int i = 0; i < levels; i++)
        {
            Assert.Equal(troops, player.siegetowerstatus.GetNumberOfTroopsThatCanBeDeployed());
            player.siegetowerstatus.GiveRecruitTroopCapacityUpgrade(player);
        }
        Assert.Equal(troops + 1, player.siegetowerstatus.GetNumberOfTroopsThatCanBeDeployed());
    }
}
