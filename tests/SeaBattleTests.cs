/*
 * Drives one running game through sea-battle scenarios and also checks single sea components on
 * their own. The town-based tests call ToTownMenu, usually PastTheTutorials, and then SetOut,
 * which reaches the private menu and game managers by reflection and waits out the screen fade.
 * Row then presses and holds a touch, polls the bar's CompleteRow each update, and releases once a
 * scoring zone comes up. Other tests build a boat manager, damage handler, explosion, wave
 * transition or army manager directly. Static state such as WaveWrapManager, RaidCharacterManager
 * and the boat position carries over between tests, so several tests reset it first.
 */
using System;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using PixelCharacter;
using FendeMex;
using FendeMex.Boats;
using FendeMex.Game;
using FendeMex.Game.EnemyAttacks;
using FendeMex.Game.GameBoat;
using FendeMex.Game.GameBoat.BoatArmy;
using FendeMex.Game.NewWave;
using FendeMex.Game.PlayerProjectileSystem.Criticals;
using FendeMex.Game.RowBar;
using FendeMex.Game.RowBar.Balancing;
using FendeMex.TownMenu.World;
using FendeMex.Game.World.Data;
using Xunit;

/// <summary>
/// Being in the "The game" collection keeps these tests from running in parallel with the rest of
/// that collection, which matters because they all drive one game and its static state.
/// </summary>
[Collection("The game")]
public class SeaBattleTests
{
    /// <summary>
    /// The shared game runner, handed in by xUnit through the constructor.
    /// </summary>
    readonly GameRun run;
    public SeaBattleTests(GameRun run) { this.run = run; }

    /// <summary>
    /// Forwards to GameRun.Field and is used throughout to read private members by name.
    /// </summary>
    static object Field(object o, string name) { return GameRun.Field(o, name); }

    /// <summary>
    /// Always passes 2 as the first argument, so the Pressed and Released touches in Row carry the
    /// same value.
    /// </summary>
    static void Touch(TouchLocationState state, Vector2 at) { GameRun.Touch(2, state, at); }

    /// <summary>The vikings jump into the boat at the pier and the town sets out (MenuManager.GoToGame) for the sea.</summary>
    GameManager SetOut()
    {
        run.ToTownMenu();
        // The test fails at this point if RunUntil reports that the fade never ended.
        Assert.True(run.RunUntil(() => !Game1.screenfade.FadeActive));
        // the player reads through the town's messages first
        for (int i = 0; i < 30 && FendeMex.TownMenu.MessageDisplay.DuringMenuMessageDisplayManager.MessagePopUpIsActive; i++)
        {
            // Each tap is followed by ten updates, because the condition `() => false` never holds
            // and RunUntil simply runs its count. The loop stops after 30 taps, so a pop-up that
            // never closes cannot hang the test.
            run.Tap(new Vector2(512, 600));
            run.RunUntil(() => false, 10);
        }
        Player player = run.Player;
        // the map view's first town and wave
        FendeMex.TownMenu.RoutePicker.RouteSelectionManager.SetIndexForTown(0);
        WaveWrapManager.SetWave(0);
        // Sends out no more rowers than the boat has seats or the base camp has units. For
        // example, 4 seats and 6 units send 4.
        player.playerarmy.GoToWar(Math.Min(player.GetMostRecentlySelectedBoatData().SeatsBuilt, player.playerarmy.getCurrentTotalUnitsInBaseCamp()), player, null);
        // Follows the run's private game object to its state manager.
        object states = GameRun.Field(run, "game", "gamestatemanager");
        object menu = Field(states, "menumanager");
        // GoToGame is a non-public instance method, so it is found and invoked by reflection with
        // the player and false.
        menu.GetType().GetMethod("GoToGame", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(menu, new object[] { player, false });
        Assert.True(run.RunUntil(() => Game1.gamestate == GameState.Game && !Game1.screenfade.FadeActive));
        // Hands back the state manager's game manager, which the tests then read by field name.
        return (GameManager)Field(states, "gamemanager");
    }

    /// <summary>Holds the row button until the sweep pointer is over a row zone, then lets go; false if no stroke counts.
    /// In the early game the boat's first hit brings the phoenix, who holds the game while he speaks: the player taps him through.</summary>
    bool Row(GameManager game)
    {
        RowBarManager rowbar = (RowBarManager)Field(game, "rowbarmanager");
        object pointer = Field(rowbar, "sweepbarmanager");
        object phoenix = Field(game, "phoenixspecialscreen");
        // The stroke count before rowing is the baseline; the loop stops as soon as it grows,
        // after at most 5 attempts.
        int strokes = rowbar.progressrecord.TotalStrokes;
        for (int attempt = 0; attempt < 5 && rowbar.progressrecord.TotalStrokes == strokes; attempt++)
        {
            // Taps through the phoenix scene for up to 40 rounds while his reveal is active.
            for (int i = 0; i < 40 && (bool)Field(phoenix, "PhoenixRevealIsActive"); i++)
            {
                run.Tap(new Vector2(512, 300));
                run.RunUntil(() => false, 5);
            }
            // Rowing starts only when the bar can fill and its vertical offset is 0; if that takes
            // more than 100 updates, the attempt is skipped.
            if (!run.RunUntil(() => rowbar.barbackground.CanFillBar && rowbar.rowbaroffsetcontreoller.OffsetForBar.Y == 0, 100))
                continue;
            Touch(TouchLocationState.Pressed, new Vector2(800, 600));
            // One update lets the press register before the pointer is polled.
            run.RunUntil(() => false, 1);
            run.RunUntil(() =>
            {
                // Calls CompleteRow on the pointer's current X and drops its out value. Polling
                // stops at the first zone that is neither Miss nor Arrows, or after 80 updates.
                TargetZone zone = rowbar.barbackground.CompleteRow((float)Field(pointer, "CurrentXOffset"), out _, run.Player);
                return zone != TargetZone.Miss && zone != TargetZone.Arrows;
            }, 80);
            // The release is made at the same point as the press.
            Touch(TouchLocationState.Released, new Vector2(800, 600));
            run.RunUntil(() => false, 2);
        }
        // True only if at least one stroke was recorded.
        return rowbar.progressrecord.TotalStrokes > strokes;
    }

    /// <summary>A player past the sea tutorials.</summary>
    void PastTheTutorials()
    {
        run.ToTownMenu();
        // Max keeps any higher raid count the player already has, so the player has at least 2
        // raids.
        run.Player.stats.TotalRaidsAttempted = Math.Max(run.Player.stats.TotalRaidsAttempted, 2);
        run.Player.stats.SetNewTutorialsShown(NEWTUTORIALS.SeaBattle_ShownHowToUseAmmoAmmo);
        TrophyCollection firstwave = run.Player.trophy_andworldprogress.trophiesandprogress_FullWave[0];
        // Keeps the first wave's furthest port at 1 or more.
        firstwave.FurthestPortReached = Math.Max(firstwave.FurthestPortReached, 1);
    }

    [Fact]
    public void ARaidSetOutFromTheTownRowsOnTheRowBar()
    {
        PastTheTutorials();
        long raids = run.Player.stats.TotalRaidsAttempted;
        GameManager game = SetOut();
        // SetOut adds exactly one to the raids attempted.
        Assert.Equal(raids + 1, run.Player.stats.TotalRaidsAttempted);
        float start = inGameBoatPositionController.CurrentBoatPosition;

        for (int i = 0; i < 3; i++)
            Assert.True(Row(game));
        // Exactly 3 strokes, one for each successful Row, counted from this raid's record.
        Assert.Equal(3, ((RowBarManager)Field(game, "rowbarmanager")).progressrecord.TotalStrokes);
        // The boat must have moved more than 100 units past where it started.
        Assert.True(inGameBoatPositionController.CurrentBoatPosition > start + 100);
    }

    [Fact]
    public void TheFireButtonThrowsTheVikingsWeapons()
    {
        PastTheTutorials();
        GameManager game = SetOut();
        object projectiles = Field(game, "Playerprojectilemanager");
        // Runs 80 updates before tapping.
        run.RunUntil(() => false, 80);
        run.Tap(new Vector2(100, 550));
        // The projectile manager's private m_CurrentIndex must have left 0 after the tap.
        Assert.True((int)Field(projectiles, "m_CurrentIndex") > 0);
    }

    [Fact]
    public void ThePauseButtonStopsTheSeaUntilTheUpperHalfIsTapped()
    {
        PastTheTutorials();
        GameManager game = SetOut();
        Assert.True(Row(game));
        run.Tap(new Vector2(1000, 40));
        float at = inGameBoatPositionController.CurrentBoatPosition;
        run.RunUntil(() => false, 20);
        // While paused, the boat position stays the same across 20 updates.
        Assert.Equal(at, inGameBoatPositionController.CurrentBoatPosition);

        run.Tap(new Vector2(512, 100));
        run.RunUntil(() => false, 5);
        Assert.True(inGameBoatPositionController.CurrentBoatPosition > at);
        // Resuming keeps the game state as Game, so the upper-half tap does not leave the raid.
        Assert.Equal(GameState.Game, Game1.gamestate);

        // paused again, the lower half leaves the raid for the town
        run.Tap(new Vector2(1000, 40));
        run.Tap(new Vector2(512, 600));
        // The check is on nextgamestate because leaving for the town is only queued at this point.
        Assert.Equal(GameState.MenuSetUp, Game1.nextgamestate);
    }

    [Fact]
    public void TheTeleportZoneOfAHeroHoldsTheSeaASecondThenSailsToTheNextTownsBeach()
    {
        PastTheTutorials();
        GameManager game = SetOut();
        // as the row bar does when the hero's teleport zone is rowed
        FendeMex.Game.HeroSpecials.HeroSpecialsManager.WaitingToTeleportToNextTown = true;
        run.RunUntil(() => false, 2);
        // The hero specials manager blocks the game after two updates.
        Assert.True(((FendeMex.Game.HeroSpecials.HeroSpecialsManager)Field(game, "herospecialsmanager")).BlockGame);

        // Within 40 updates the next state becomes BattleSetUp.
        Assert.True(run.RunUntil(() => Game1.nextgamestate == GameState.BattleSetUp, 40));
        // The teleport-now flag is off again once the move is under way.
        Assert.False(FendeMex.Game.HeroSpecials.HeroSpecialsManager.TeleportToNextTownNow);
    }

    [Fact]
    public void AMissedRowCountsAStrokeButGivesTheBoatNoPush()
    {
        run.ToTownMenu();
        // Builds a boat manager and a progress record outside any GameManager, so DoAction can be
        // checked on its own.
        run.Player.playerarmy.GoToWar(1, run.Player, null);
        ingame_BoatManager boat = new ingame_BoatManager(run.Player);
        BarGameplayProgressRecord record = new BarGameplayProgressRecord(BoatType.BasicStartingBoat);

        boat.DoAction(TargetZone.None, record, false, true);
        boat.DoAction(TargetZone.Miss, record, false, false);
        // After the None call and the Miss call the record holds one stroke and the velocity is
        // still 0.
        Assert.Equal(1, record.TotalStrokes);
        Assert.Equal(0, boat.ingameboatpositioncontroller.velocity);
        boat.DoAction(TargetZone.PerfectRow, record, false, false);
        Assert.Equal(2, record.TotalStrokes);
        // A PerfectRow adds the second stroke and gives the boat a positive velocity.
        Assert.True(boat.ingameboatpositioncontroller.velocity > 0);
    }

    [Fact]
    public void RowingPastTheWaveEndMovesTheRaidIntoTheNextWave()
    {
        PastTheTutorials();
        GameManager game = SetOut();
        int wave = WaveWrapManager.CurrentWave;
        // Places the boat one unit past the end of the current wave. For example, an EnglandEnd of
        // 1000 and a multiplier of 2 would give 2001.
        inGameBoatPositionController.CurrentBoatPosition = WorldLayoutData.EnglandEnd * WaveWrapManager.DistanceMultiplierBetweenWaves + 1;

        Assert.True(run.RunUntil(() => WaveWrapManager.CurrentWave == wave + 1, 400));
        // After the wrap, the position falls back inside a single wave's length.
        Assert.True(inGameBoatPositionController.CurrentBoatPosition < WorldLayoutData.EnglandEnd);
        Assert.Equal(GameState.Game, Game1.gamestate);
    }

    [Fact]
    public void EnemiesThrowTheRowersOutUntilTheRaidIsLostAndTheGameMovesOn()
    {
        PastTheTutorials();
        // past the first towns no phoenix comes to save the last rower
        run.Player.trophy_andworldprogress.trophiesandprogress_FullWave[0].relicstatuses[6].Thisrelicstatus = RELICSTATUS.HELDBYPLAYER;
        int lost = run.Player.stats.SinglePlayerGamesLost;
        GameManager game = SetOut();
        run.Player.trophy_andworldprogress.trophiesandprogress_FullWave[0].relicstatuses[6].Thisrelicstatus = RELICSTATUS.NOTHELD;

        // Waits up to 3000 updates for the game over manager's private GameOver flag.
        Assert.True(run.RunUntil(() => (bool)Field(Field(game, "gameovermanager"), "GameOver"), 3000));
        Assert.Equal(0, RaidCharacterManager.ArmyUnitsAlive);
        Assert.Equal(lost + 1, run.Player.stats.SinglePlayerGamesLost);
        // the lost relic's screen, Valhalla, comes after the game over message, then the town, which saves
        Assert.True(run.RunUntil(() => Game1.gamestate == GameState.Vallhalla_GameOver, 400));
        // Up to 20 taps, each followed by up to 20 updates, move through the screens until the
        // state is Menu.
        for (int i = 0; i < 20 && Game1.gamestate != GameState.Menu; i++)
        {
            run.Tap(new Vector2(512, 384));
            run.RunUntil(() => Game1.gamestate == GameState.Menu, 20);
        }
        Assert.Equal(GameState.Menu, Game1.gamestate);
        Player saved = new Player(0);
        // A fresh Player(0) loaded from storage shows whether the loss was saved.
        Assert.True(saved.LoadThisPlayer(false));
        Assert.Equal(lost + 1, saved.stats.SinglePlayerGamesLost);
    }

    [Fact]
    public void TheFirstRaidTeachesRowingThenShowsTheFirstPortWhoseTapSendsTheVikingsToItsBeach()
    {
        run.ToTownMenu();
        // With zero raids attempted, SetOut starts the rowing tutorial.
        run.Player.stats.TotalRaidsAttempted = 0;
        GameManager game = SetOut();
        Assert.Equal(FendeMex.Game.Tutorial.GameTutorialState.TeachRowing, FendeMex.Game.Tutorial.GameTutorialChecker.GameTutorialState);
        // The town attack icons are read from the icon manager's private list.
        var icons = (System.Collections.Generic.List<FendeMex.Game.TownAttackIcon.TownAttackIcon_O>)Field(Field(game, "townattackiconmanger"), "townattackicons");
        // Rows, or taps when a row does not count, until some icon is active with its white line
        // active; the loop stops after 20 rounds.
        for (int i = 0; i < 20 && !icons.Exists(icon => icon.bActive && icon.whiteline.bActive); i++)
        {
            // a tap reads on through the tutorial's words
            if (!Row(game))
                run.Tap(new Vector2(512, 384));
        }
        Assert.Equal(FendeMex.Game.Tutorial.GameTutorialState.SelectFirstPortToBattle, FendeMex.Game.Tutorial.GameTutorialChecker.GameTutorialState);
        var town = icons.Find(icon => icon.bActive && icon.whiteline.bActive);

        // Taps at the icon's location offset by its private Height vector.
        run.Tap(town.vLocation + (Vector2)Field(town, "Height"));
        Assert.Equal(GameState.BattleSetUp, Game1.nextgamestate);
        // Every standard troop in the boat must still be alive when the battle set-up is reached.
        Assert.Equal(RaidCharacterManager.ArmyUnitsAlive, run.Player.playerarmy.armyinBoat.NumberOfStandardTroopsInArmy);
    }

    [Fact]
    public void HitsGoThroughTheCriticalRollUntilTheProjectileBreaks()
    {
        // Uses a separate player, not the running game's player.
        Player player = new Player(0);
        // the vikings jumped into the boat at the pier
        // the map view's first town and wave
        FendeMex.TownMenu.RoutePicker.RouteSelectionManager.SetIndexForTown(0);
        WaveWrapManager.SetWave(0);
        player.playerarmy.GoToWar(1, player, null);
        // Replaces the static critical manager that DoHit goes through.
        GameManager.criticalmanager = new CriticalManager();
        GameManager.criticalmanager.SetUp(player);
        DamageHandler damage = new DamageHandler();
        damage.ResetDamageHandler(EnemyProjectileType.Barrel);

        // A hit of 5 on a Barrel returns true.
        Assert.True(damage.DoHit(Vector2.Zero, 5, 1, -1));
        damage.ResetDamageHandler(EnemyProjectileType.Cow);
        damage.DoHit(Vector2.Zero, 1, 1, -1);
        // Records the Cow's health after its first hit.
        float left = damage.Health;
        // within a special's cool-down further hits are ignored
        Assert.False(damage.DoHit(Vector2.Zero, 1, 1, -1));
        // The hit that was ignored leaves the health unchanged.
        Assert.Equal(left, damage.Health);
    }

    [Fact]
    public void AnExplosionStepsOneFrameAFrame()
    {
        var explosion = new FendeMex.Game.EnemyAttacks.Explosions.Explosion();
        Assert.True(explosion.TryToMakeNewExplosion(Vector2.Zero, true, EnemyProjectileType.Barrel));
        explosion.UpdateExplosions(0.25f);
        // One update of 0.25 moves the new explosion to frame 1.
        Assert.Equal(1, explosion.Frame);
    }

    /// <summary>
    /// A vehicle behaviour that only counts its BeforeBodyDraw calls.
    /// </summary>
    class CountedDraws : FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior.EnemyVehicleBehaviorBase
    {
        internal int Before;
        public override void BeforeBodyDraw(Microsoft.Xna.Framework.Graphics.SpriteBatch s, Vector2 o, Vector2 scale, Vector2 p) { Before++; }
    }

    [Fact]
    public void AVehicleLeftToTheNormalDrawIsNotDrawnInThePreDrawPass()
    {
        var vehicle = new FendeMex.Game.EnemyAttacks.EnemyVehicles.EnemyVehicle();
        var behaviour = new CountedDraws();
        vehicle.LoadBehavior(behaviour, null);
        // Passes a null sprite batch. The count of 0 shows that the behaviour's BeforeBodyDraw was
        // never reached.
        vehicle.PreDrawEnemyVehicle(null, Vector2.Zero, Vector2.Zero);
        Assert.Equal(0, behaviour.Before);
    }

    [Fact]
    public void PassingTheWaveEndStartsOneNewWave()
    {
        WaveWrapManager.SetWave(0);
        NewWaveTransitionManager transition = new NewWaveTransitionManager();
        inGameBoatPositionController.CurrentBoatPosition = WorldLayoutData.EnglandEnd * WaveWrapManager.DistanceMultiplierBetweenWaves + 1;

        // The first call past the wave end reports a wrap, and the second reports none, so one
        // crossing wraps once.
        Assert.True(WaveWrapManager.UpdateWaveWrappiny(transition));
        Assert.False(WaveWrapManager.UpdateWaveWrappiny(transition));
        int rebuilds = 0;
        // Steps the transition by 0.1 at a time for up to 100 steps and counts the steps that
        // return true.
        for (int i = 0; i < 100 && transition.Active; i++)
        {
            if (transition.UpdateNewWaveTransitionManager(0.1f))
                rebuilds++;
        }
        // Exactly one step returns true, and the transition has ended by then.
        Assert.Equal(1, rebuilds);
        Assert.False(transition.Active);
    }

    [Fact]
    public void TheRaidIsLostWhenTheLastRowerIsThrownOut()
    {
        RaidCharacterManager.ResetAtStartOfRaid();
        // Clears the characters left by other tests, then adds two, seeded 0 and 1.
        RaidCharacterManager.RaidCharacters.Clear();
        for (int i = 0; i < 2; i++)
            RaidCharacterManager.RaidCharacters.Add(new Character(new Rectangle(0, 0, 1, 1), new Random(i), 1, 1));
        // A two-seat boat for the two characters.
        BoatArmyManager army = new BoatArmyManager(new Boat(BoatType.BasicStartingBoat, 2), new Player(0));
        bool saviour = false;

        // The first rower thrown out leaves 1.
        Assert.Equal(1, army.ThrowRowerOutOfBoat(0, ref saviour, false));
        // a saviour pet takes the last hit
        Assert.Equal(1, army.ThrowRowerOutOfBoat(0, ref saviour, true));
        // The saviour flag is set by the call that passed true.
        Assert.True(saviour);
        Assert.Equal(0, army.ThrowRowerOutOfBoat(0, ref saviour, false));
        Assert.Equal(0, RaidCharacterManager.ArmyUnitsAlive);
        // The number at the start of the battle stays 2 after every rower is gone.
        Assert.Equal(2, RaidCharacterManager.ArmyUnitsAtStartOfBattle);
    }
}
