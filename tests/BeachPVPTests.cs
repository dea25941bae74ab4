using System.Collections;
using FendeMex;
using FendeMex.BeachBattle;
using FendeMex.Boats;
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
        int health = run.Player.trophy_andworldprogress.trophiesandprogress_FullWave[0].relicstatuses[(int)TownName.England3].BarricadeHealthRemaining;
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
        RelicStatus town = run.Player.trophy_andworldprogress.trophiesandprogress_FullWave[0].relicstatuses[(int)TownName.England3];
        Assert.InRange(town.BarricadeHealthRemaining, 0, health - 1);
        Player saved = new Player(0);
        Assert.True(saved.LoadThisPlayer(false));
        Assert.Equal(town.BarricadeHealthRemaining, saved.trophy_andworldprogress.trophiesandprogress_FullWave[0].relicstatuses[(int)TownName.England3].BarricadeHealthRemaining);
    }

    class Logins : Spring.Comms.Interface.SpringSessionInteface, Spring.Comms.Interface.SpringLoginInteface
    {
        public volatile int Sessions, Done;
        public volatile string PIXID, ATOK;
        public void SessionConnected() { Sessions++; }
        public void SessionDisconnected() { }
        public void LoginSucceded(Spring.Comms.Request.LoginResponse inResponse) { if (inResponse.NEW) { ATOK = inResponse.ATOK; PIXID = inResponse.PIXID; } Done++; }
        public void LoginFailed(Spring.Comms.ErrorDataPacket inErrorDataPacket) { Done++; }
    }

    /// <summary>
    /// Another account saves an army on the server the way its game does (a fresh player's) on a
    /// new session, after the game's own login on it (2 s); then the session's player is a new
    /// account of ours, as the game's own login fails on its unsaved token in a full run.
    /// </summary>
    readonly Logins rivallogins = new Logins();
    (string id, string token) ARivalSavesAnArmy()
    {
        var comms = Spring.Comms.SpringCommManager.Singleton;
        var logins = rivallogins;
        comms.AddClientSpringComSessionInterface(logins);
        comms.AddClientSpringComLoginInterface(logins);
        comms.StartSession();
        NetworkTests.WaitFor(() => logins.Sessions >= 1);
        for (int i = 0; i < 40; i++) { comms.PumpAndDump(); System.Threading.Thread.Sleep(50); }
        // a stray login of the game's own, failing on its unsaved token, may still cut in: try again
        object uploaded = null;
        string rivalid = null;
        for (int i = 0; i < 5 && !FendeMex.Network.ServerRequestErrorType.NoError_EverythingIsGreat.Equals(uploaded); i++)
        {
            logins.PIXID = null;
            rivalid = NetworkTests.NewID();
            comms.LoginWithGameAccount("", rivalid, Spring.Comms.SocialType.Vikings_UID);
            NetworkTests.WaitFor(() => logins.PIXID != null);
            Player rival = new Player(0);
            rival.socialData.SignInWithNewOrExistingID("Rival", Spring.Comms.SocialType.Selvanex, logins.PIXID);
            var upload = new FendeMex.Network.PVP_Manager.PlayerPVP_LocalPlayerStatusUpdate { UpdateArmy = true, PlayerArmyData = FendeMex.Network.PVP_Manager.PVP_Events.PVPDataHandling.PVP_SeralizationHandler.SetArmyString(rival) };
            uploaded = null;
            new FendeMex.Server.DoUploadArmy(rival, upload, r => uploaded = r.errortype);
            NetworkTests.WaitFor(() => uploaded != null);
        }
        Assert.Equal(FendeMex.Network.ServerRequestErrorType.NoError_EverythingIsGreat, uploaded);
        string first = logins.PIXID, token = logins.ATOK;
        comms.LoginWithGameAccount("", NetworkTests.NewID(), Spring.Comms.SocialType.Vikings_UID);
        NetworkTests.WaitFor(() => logins.PIXID != first);
        return (rivalid, token);
    }

    [Fact]
    public void APVPRaidPicksAnOpponentFromTheServerFightsAndReportsTheResult()
    {
        run.ToTownMenu();
        int battles = run.Player.stats.PVPBattlesTotal;
        // the town's raid with the multiplayer route picked
        FendeMex.TownMenu.RoutePicker.RouteSelectionManager.currentlyselectedRoute = FendeMex.TownMenu.RoutePicker.Route.MultiPlayer;
        Game1.screenfade.BeginFade(true);
        Game1.nextgamestate = GameState.PVPRaidSetUp;
        // a hero from the gacha on the boat, as the army assignment's grid does
        run.Player.herostatusinfo.GiveHeroFromPreliumGacha(0, run.Player, 0);
        run.Player.herostatusinfo.TryToAssignThisPVPHero(0, 5, out bool had, true);
        Assert.True(run.RunUntil(() => Game1.gamestate == GameState.PVPRaid, 400));
        run.RunUntil(() => false, 100);
        run.Tap((Vector2)Probe.Get(Probe.Gsm(run), "pvpraidmanager.pvpbarmyassignmentmanager.pvpbuttonmanager.PlayButton.vLocation"));
        var rival = ARivalSavesAnArmy();
        Assert.True(run.RunUntil(() => Probe.Get(Probe.Gsm(run), "pvpraidmanager.opponentpickermanager") != null, 100));
        object picker = Probe.Get(Probe.Gsm(run), "pvpraidmanager.opponentpickermanager");
        for (int i = 0; i < 10 && !(bool)Probe.Get(picker, "WaitingForAnotherPLayersArmy"); i++)
        {
            run.RunUntil(() => false, 30);
            run.Tap((Vector2)Probe.Get(picker, "opponentpickerframe.RandomOpponentpanelbuttons.vLocation") + (Vector2)Probe.Get(picker, "opponentpickerframe.Offset"));
        }

        // the server's answer names an account that saved an army there
        object pvp = Probe.Get(run, "game.persistentnetworkmanager.networkpvpManager");
        Assert.True(run.RunUntil(() => { System.Threading.Thread.Sleep(10); return Probe.Get(pvp, "playerPVPResponse") != null; }, 1000));
        Assert.Equal(FendeMex.Network.ServerRequestErrorType.NoError_EverythingIsGreat, Probe.Get(pvp, "playerPVPResponse.errortype"));
        // on the test's own fresh server the rival's is the one army saved by another account
        string foe = FendeMex.PVPRaid.Oponent.OponentManager.currentoponent.Viking_UID;
        Assert.Equal(rival.id, Spring.Comms.SocialTypes.PrependReturn(Spring.Comms.SocialType.Vikings_UID, foe));
        for (int i = 0; i < 30 && Game1.gamestate == GameState.PVPRaid; i++)
        {
            run.Tap(new Vector2(512, 600));
            run.RunUntil(() => false, 50);
        }
        Assert.True(run.RunUntil(() => Game1.gamestate == GameState.Menu, 600));

        // the battle is counted and its result kept against that opponent
        Assert.Equal(battles + 1, run.Player.stats.PVPBattlesTotal);
        Assert.Contains(run.Player.playerpvpinfo.battlerecords, r => r.V_UIDOfOpponent == foe && r.Local_ViewedVictories + r.Local_ViewedLosses + r.Local_ViewedDraws == 1);

        // the result reaches the server: the rival, beaten, reads the smash of its won drop there on its next login
        var comms = Spring.Comms.SpringCommManager.Singleton;
        int done = rivallogins.Done;
        comms.LoginWithGameAccount(rival.token, rival.id, Spring.Comms.SocialType.Vikings_UID);
        NetworkTests.WaitFor(() => rivallogins.Done > done);
        FendeMex.Server.GetBattleResultResponse results = null;
        Assert.True(comms.DoRequest<FendeMex.Server.GetBattleResultResponse>(new FendeMex.Server.GetBattleResult(), r => results = (FendeMex.Server.GetBattleResultResponse)r, true));
        NetworkTests.WaitFor(() => results != null);
        Assert.Equal(run.Player.playerpvpinfo.battlerecords.Find(r => r.V_UIDOfOpponent == foe).Local_ViewedVictories, System.Linq.Enumerable.Sum(results.INVOR.Values));
    }
}

public class BattleSimulatorTests
{
    static FendeMex.BeachBattle.BattleSimulator.Army Side(float evade, float damage, float critical, int troops)
    {
        var army = new FendeMex.BeachBattle.BattleSimulator.Army();
        army.PVP_PrimaryUnit = new FendeMex.BeachBattle.BattleSimulator.GenericAttackUnit { Evade = evade, AttackDmg = damage, Critical = critical };
        army.NumberOfStandardTroopsInArmy = troops;
        return army;
    }

    [Fact]
    public void TheSideWhoseEvadeTimesTroopsBestOutlastsTheOthersDamageWinsAndKeepsTheSurvivors()
    {
        var simulator = new FendeMex.BeachBattle.BattleSimulator.BattleSimulatorManager();
        bool draw; int mine, theirs; float myPart, theirPart;
        // 2*10-1 against 1*5-1: the player wins; 10 - 10*(3/4) of the troops live on, rounded to even
        Assert.True(simulator.DoBattle(TownName.None, Side(2, 1, 1, 10), out draw, out mine, out theirs, Side(1, 1, 1, 5), out myPart, out theirPart));
        Assert.False(draw);
        Assert.Equal(2, mine);
        Assert.Equal(0, theirs);
        Assert.Equal(0.25f, myPart, 3);
        Assert.True(FendeMex.BeachBattle.BattleSimulator.BattleSimulatorManager.PlayerWon_StaticCop);
        // the other way round the player keeps nobody and the enemy at least a tenth
        Assert.False(simulator.DoBattle(TownName.None, Side(1, 1, 1, 5), out draw, out mine, out theirs, Side(2, 1, 1, 10), out myPart, out theirPart));
        Assert.Equal(0, mine);
        Assert.Equal(2, theirs);
        Assert.Equal(-1f / 3, myPart, 3);
        Assert.Equal(0.25f, theirPart, 3);
        Assert.False(FendeMex.BeachBattle.BattleSimulator.BattleSimulatorManager.PlayerWon_StaticCop);
    }

    [Fact]
    public void EqualScoresAreADrawThatLeavesOneOnEachSide()
    {
        bool draw; int mine, theirs; float myPart, theirPart;
        Assert.False(new FendeMex.BeachBattle.BattleSimulator.BattleSimulatorManager().DoBattle(TownName.None, Side(1, 2, 4, 6), out draw, out mine, out theirs, Side(2, 2, 4, 3), out myPart, out theirPart));
        Assert.True(draw);
        Assert.Equal(1, mine);
        Assert.Equal(1, theirs);
        Assert.True(FendeMex.BeachBattle.BattleSimulator.BattleSimulatorManager.PlayerDraw_StaticCop);
    }
}
