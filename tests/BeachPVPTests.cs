using System.Collections;
using FendeMex;
using FendeMex.BeachBattle;
using FendeMex.Boats;
using FendeMex.Game.GameBoat.BoatArmy;
using FendeMex.Game.World.Data;
using Microsoft.Xna.Framework;
using Xunit;

[Collection("The game")]
public class BeachPVPTests
{
    readonly GameRun run;
    public BeachPVPTests(GameRun run) { this.run = run; }

    /// <summary>Taps the barricade's showing target, as the player does.</summary>
    void TapTheTarget()
    {
        bool tapped = false;
        foreach (object target in (IList)Probe.Get(typeof(FendeMex.BeachBattle.BarricadeTargetGame.BarricadeTargetController), "barricadetargets") ?? new object[0])
            if ((bool)Probe.Get(target, "IsActive") && !(bool)Probe.Get(target, "HasBeenTapped") && !(bool)Probe.Get(target, "Disabled"))
            { run.Tap(SEngine.RenderMath.TranslateWorldSpaceToScreenSpace((Vector2)Probe.Get(target, "render_object.vLocation"))); tapped = true; }
        if (!tapped) run.Tap(new Vector2(512, 600));
    }

    [Fact]
    public void ABeachBattleRunsFromTheSeaToTheMenuAndSavesTheRaid()
    {
        run.ToTownMenu();
        // the town's crew in the sea game's boat, then the town attack's switch to the beach
        Boat boat = new Boat(run.Player.GetMostRecentlySelectedBoatData());
        run.Player.playerarmy.GoToWar(boat.boatseats.Length, run.Player, boat.GetSeatPositions());
        new FendeMex.Game.GameBoat.ingame_BoatManager(run.Player);
        BeachBattleManager.townnameUnderAttack = TownName.England3;
        RelicStatus town = run.Player.trophy_andworldprogress.trophiesandprogress_FullWave[0].relicstatuses[(int)TownName.England3];
        int health = town.BarricadeHealthRemaining;
        Game1.screenfade.BeginFade(true);
        Game1.nextgamestate = GameState.BattleSetUp;
        Assert.True(run.RunUntil(() => Game1.gamestate == GameState.Battle, 400));
        for (int i = 0; i < 60 && Game1.gamestate == GameState.Battle; i++)
        {
            run.RunUntil(() => false, 50);
            TapTheTarget();
        }
        Assert.True(run.RunUntil(() => Game1.gamestate == GameState.Menu, 600));

        // the crew's axes broke some of the barricade; the raid is saved on the way back to town
        Assert.InRange(town.BarricadeHealthRemaining, 0, health - 1);
        Player saved = new Player(0);
        Assert.True(saved.LoadThisPlayer(false));
        Assert.Equal(town.BarricadeHealthRemaining, saved.trophy_andworldprogress.trophiesandprogress_FullWave[0].relicstatuses[(int)TownName.England3].BarricadeHealthRemaining);
    }
}
