/*
 * Drives the running game through the shared GameRun fixture to check premium currency purchases,
 * the daily check-in, events and the first tutorials. Most tests first call InTown to put the town
 * menu on a known page. They then tap screen points or call the game's static managers, and
 * advance frames with RunUntil until a condition holds. Private UI objects are reached by
 * field-name paths through Field, so taps land where the game's own layout puts its buttons. All
 * tests run against one game instance, so several of them put back the flags and counters they
 * change.
 */
using System;
using System.Reflection;
using FendeMex;
using FendeMex.LootUsage;
using FendeMex.Annalytics.gpgs;
using FendeMex.PremiumCurrency;
using FendeMex.TownMenu;
using FendeMex.TownMenu.MessageDisplay;
using Microsoft.Xna.Framework;
using Xunit;

/// <summary>
/// Every class in the "The game" collection shares one GameRun fixture, and xUnit does not run
/// tests of one collection in parallel.
/// </summary>
[Collection("The game")]
[TestCaseOrderer("InDeclaredOrder", "Tests")]
public class PremiumEventsTests
{
    readonly GameRun run;
    public PremiumEventsTests(GameRun run) { this.run = run; }

    /// <summary>
    /// Thin wrapper so that test code can follow a path of field names from an object through
    /// GameRun.Field.
    /// </summary>
    static object Field(object o, params string[] path) { return GameRun.Field(o, path); }

    /// <summary>A tap puts a town message pop-up away.</summary>
    void PutMessagesAway()
    {
        // Up to 20 rounds, each waiting 20 frames and then tapping; the loop stops as soon as no
        // pop-up is active, so no tap is sent when none is showing.
        for (int i = 0; i < 20 && DuringMenuMessageDisplayManager.MessagePopUpIsActive; i++)
        {
            run.RunUntil(() => false, 20);
            run.Tap(new Vector2(512, 384));
        }
    }

    /// <summary>The town menu past its title screen (a tap there goes on to the camp fire).</summary>
    void InTown()
    {
        run.ToTownMenu();
        PutMessagesAway();
        // A page other than the title, camp fire or pier is left by putting the game back into
        // MenuSetUp and reaching the town menu again.
        if (menuStateManager.menustate != MenuState.Title && menuStateManager.menustate != MenuState.CampFire && menuStateManager.menustate != MenuState.Pier)
        {
            Game1.gamestate = Game1.nextgamestate = GameState.MenuSetUp;
            run.ToTownMenu();
        }
        if (menuStateManager.menustate == MenuState.Title)
        {
            // The 20 frames run before the tap because the title ignores taps made right after it
            // appears.
            run.RunUntil(() => false, 20);
            run.Tap(new Vector2(512, 384));
            Assert.True(run.RunUntil(() => menuStateManager.menustate == MenuState.CampFire, 100));
        }
    }

    /// <summary>
    /// Builds a one-line dump of game, menu, camera, tutorial and shortcut state, used as the
    /// failure message of waits so that a timeout shows where the game stopped.
    /// </summary>
    static string State(GameRun run)
    {
        return Game1.gamestate + " " + menuStateManager.menustate + " " + SEngine.Sengine.WorldOriginandScale + " " + SEngine.Sengine.TargetWorldOriginandScale + " " + FendeMex.TutorialSystem.TownMenuTutorial.TownTutorialManager.activetowntutorial + " " + GameFlags.GetBlockDialogueButtons() + " " + TownShortcut_OverrideManager.ForceOpenThisSubMenu + " " + FendeMex.Game.Tutorial.GameTutorialChecker.GameTutorialState + " " + run.Player.stats.TutorialProgress;
    }

    [Fact]
    public void HacksilverBuysAFullStaminaBar()
    {
        InTown();
        // Adding 30 hacksilver makes the 20 spent below affordable; Gipc(true) then reads the
        // amount held.
        run.Player.inventory.Gipc(30, PCSource.None);
        int hacksilver = run.Player.inventory.Gipc(true);
        // All current stamina is spent so that the refill can be seen.
        run.Player.stam.UseStamina(run.Player.stam.GetCurrentStamina());
        PremiumCurrencyManager.ActivatePremiumCurrencyManager(IAPType.ReclaimStaminaForHackSilver);
        // The yes button is read from the layout only once its slide-in has finished, so its
        // vLocation is its final screen position.
        var yes = (FendeMex.GenericUI.UIButton)Field(Layout(FendeMex.PremiumCurrency.FSM.LAYOUT_TYPE.RECLAIMSTAMINAFORHACKSILVER), "yesButton");
        run.Tap(yes.vLocation);
        Assert.True(run.RunUntil(() => !PremiumCurrencyManager.PremiumOverlayactive, 400));
        Assert.Equal(hacksilver - 20, run.Player.inventory.Gipc(true));
        // Stamina must end at the larger of the cap and 20; for example, a cap of 15 still leaves
        // 20.
        Assert.Equal(System.Math.Max(run.Player.stam.GetStamcap(), 20), run.Player.stam.GetCurrentStamina());
    }

    /// <summary>Opens the daily check-in from its shortcut, as the town's shortcut icon does, and lets its reward show.</summary>
    void OpenTheDailyCheckIn()
    {
        InTown();
        TownShortcut_OverrideManager.ShortCutWasTapped(FendeMex.TownMenu.ShortCuts.SHORTCUT.DailyCheckIn, run.Player);
        // The wait prints State if it fails; the extra 100 frames afterwards give the reward time
        // to be paid.
        Assert.True(run.RunUntil(() => menuStateManager.menustate == MenuState.Dailies, 600), State(run));
        run.RunUntil(() => false, 100);
    }

    [Fact]
    public void ANewPlayersTutorialsLeadThroughTheTownAndTheFirstRaidsRowing()
    {
        InTown();
        // Progress and raid count are reset to 0 so the town acts as it does for a new player, and
        // the Merchant shortcut must then start the Introduction tutorial.
        run.Player.stats.TutorialProgress = 0;
        run.Player.stats.TotalRaidsAttempted = 0;
        TownShortcut_OverrideManager.ShortCutWasTapped(FendeMex.TownMenu.ShortCuts.SHORTCUT.Merchant, run.Player);
        Assert.True(run.RunUntil(() => FendeMex.TutorialSystem.TownMenuTutorial.TownTutorialManager.activetowntutorial == FendeMex.TutorialSystem.TownMenuTutorial.ActiveTownTutorial.Introduction, 200), State(run));
        // At most ten taps, 40 frames apart, step through the tutorial until no town tutorial is
        // active.
        for (int i = 0; i < 10 && FendeMex.TutorialSystem.TownMenuTutorial.TownTutorialManager.activetowntutorial != FendeMex.TutorialSystem.TownMenuTutorial.ActiveTownTutorial.None; i++)
        {
            run.RunUntil(() => false, 40);
            run.Tap(new Vector2(512, 384));
        }
        Assert.True(FendeMex.TutorialSystem.TownMenuTutorial.TownTutorialManager.activetowntutorial == FendeMex.TutorialSystem.TownMenuTutorial.ActiveTownTutorial.None, State(run));
        TownShortcut_OverrideManager.ShortCutWasTapped(FendeMex.TownMenu.ShortCuts.SHORTCUT.Pier, run.Player);
        // The pier tap must raise TutorialProgress to 2; the camera is then allowed to settle so
        // the boat's screen position is stable before it is tapped.
        Assert.True(run.RunUntil(() => run.Player.stats.TutorialProgress == 2, 300), State(run));
        run.RunUntil(() => SEngine.Sengine.WorldOriginandScale == SEngine.Sengine.TargetWorldOriginandScale, 300);
        PutMessagesAway();
        object menu = Field(run, "game", "gamestatemanager", "menumanager");
        FendeMex.Boats.Boat boat = (FendeMex.Boats.Boat)Field(menu, "piermanager", "boatmanager", "boat");
        // The boat's world position is turned into screen space, then moved back by half its
        // length and half its first piece's scaled height.
        run.Tap(SEngine.RenderMath.TranslateWorldSpaceToScreenSpace(boat.BoatPosition) - new Vector2(boat.FullBoatLength, boat.boatpieces[0].DrawRect.Height * boat.boatpieces[0].scale) * 0.5f);

        // The route picker points at the sea raid, the map at the first stage, whose battle button launches it.
        object picker = null, map = null;
        // The picker has finished sliding in when its Offset.X is 0; routeicons[2] is the icon
        // tapped for the sea raid.
        Assert.True(run.RunUntil(() => menuStateManager.menustate == MenuState.RoutePicker && ((Vector2)Field(picker = Field(menu, "routeselectionmanager"), "Offset")).X == 0, 600), State(run));
        run.Tap((Vector2)Field(((System.Collections.IList)Field(picker, "routeicons"))[2], "vLocation"));
        Assert.True(run.RunUntil(() => menuStateManager.menustate == MenuState.MapView && ((Vector2)Field(map = Field(menu, "mapviewmanager"), "VerticalOffset")).Y == 0, 600), State(run));
        object wave = ((System.Collections.IList)Field(map, "wavemanager", "waves"))[0];
        // The first stage's screen point is the sum of the map's vertical and drag offsets, the
        // wave frame's corner, the wave's origin and the icon's own location.
        run.Tap((Vector2)Field(map, "VerticalOffset") + (Vector2)Field(map, "DragOffset") + (Vector2)Field(map, "wavemanager", "FrameTopLeft") + (Vector2)Field(wave, "OriginForThisWave") + (Vector2)Field(((System.Collections.IList)Field(wave, "iconlayoutmanager", "icons"))[0], "vLocation"));
        run.RunUntil(() => false, 60);
        // SummaryScreenManager is looked up by name in SummaryHolder's assembly and its static
        // summaryholder is read; the battle button's point is again the sum of each enclosing
        // offset.
        object holder = Field(typeof(FendeMex.TownMenu.MapViewer.Waves.Icons.SummaryScreen.SummaryHolder).Assembly.GetType("FendeMex.TownMenu.MapViewer.Waves.Icons.SummaryScreen.SummaryScreenManager"), "summaryholder"), sea = Field(holder, "seasidemanager"), battle = Field(sea, "battlebutton");
        run.Tap((Vector2)Field(holder, "frameholder", "genericframe", "Position") + (Vector2)Field(sea, "CentrePoint") + (Vector2)Field(battle, "ButtonOffset") + (Vector2)Field(battle, "button", "vLocation"));

        // The first raid teaches rowing.
        Assert.True(run.RunUntil(() => Game1.gamestate == GameState.Game, 600), State(run));
        Assert.True(FendeMex.Game.Tutorial.GameTutorialChecker.TutorialIsActive);
        Assert.Equal(FendeMex.Game.Tutorial.GameTutorialState.TeachRowing, FendeMex.Game.Tutorial.GameTutorialChecker.GameTutorialState);

        // Holding the row button and letting go on a target zone ends the lesson; the first port is picked next.
        object bar = Field(run, "game", "gamestatemanager", "gamemanager", "rowbarmanager");
        var background = (FendeMex.Game.RowBar.DrawableBar.BarBackground)Field(bar, "barbackground");
        // onzone asks the bar background whether a release at the sweep bar's current X would
        // score anything but a miss; the power output is thrown away.
        Func<bool> onzone = () =>
        {
            int power;
            return background.CompleteRow((float)Field(bar, "sweepbarmanager", "CurrentXOffset"), out power, run.Player) != FendeMex.Game.RowBar.Balancing.TargetZone.Miss;
        };
        Vector2 button = new Vector2(800, 600);
        // At most five rows: press the button, hold for 2 frames, wait until the sweep is on a
        // zone, release, then wait for the tutorial to move on.
        for (int row = 0; row < 5 && FendeMex.Game.Tutorial.GameTutorialChecker.GameTutorialState == FendeMex.Game.Tutorial.GameTutorialState.TeachRowing; row++)
        {
            run.RunUntil(() => background.CanFillBar, 400);
            GameRun.Touch(1, Microsoft.Xna.Framework.Input.Touch.TouchLocationState.Pressed, button);
            run.RunUntil(() => false, 2);
            run.RunUntil(onzone, 400);
            GameRun.Touch(1, Microsoft.Xna.Framework.Input.Touch.TouchLocationState.Released, button);
            run.RunUntil(() => FendeMex.Game.Tutorial.GameTutorialChecker.GameTutorialState != FendeMex.Game.Tutorial.GameTutorialState.TeachRowing, 200);
        }
        Assert.Equal(FendeMex.Game.Tutorial.GameTutorialState.SelectFirstPortToBattle, FendeMex.Game.Tutorial.GameTutorialChecker.GameTutorialState);
    }

    /// <summary>The premium currency overlay's layout on screen (after its slide-in).</summary>
    object Layout(FendeMex.PremiumCurrency.FSM.LAYOUT_TYPE type)
    {
        // Follows game, state manager and premium currency manager down to the overlay frame that
        // holds the layout state machine.
        object fsm = Field(Field(Field(Field(run, "game"), "gamestatemanager"), "premiumcurrencymanager"), "overlayframe");
        Func<System.Collections.IDictionary> layouts = () => (System.Collections.IDictionary)Field(Field(fsm, "layoutFSM"), "layouts");
        // The dictionary is read again on every frame until the layout for the type exists and its
        // lerp is complete.
        Assert.True(run.RunUntil(() => layouts().Contains(type) && ((FendeMex.PremiumCurrency.Layout.BaseLayout)layouts()[type]).lerpComplete, 200));
        return layouts()[type];
    }

    [Fact]
    public void BuyingHacksilverWithRealMoneyEndsUnpaidAndAddsNothing()
    {
        InTown();
        int before = run.Player.inventory.Gipc(true);
        // After the real-money pack is tapped, the overlay and purchase screen must both close
        // with the hacksilver count unchanged.
        PremiumCurrencyManager.ActivatePremiumCurrencyManager(IAPType.IAPOnly);
        var pack = ((FendeMex.PremiumCurrency.Layout.HackSilverPurchaseLayout)Layout(FendeMex.PremiumCurrency.FSM.LAYOUT_TYPE.HACKSILVERPURCHASE)).GetButtons()[0];
        run.Tap(pack.vLocation);
        Assert.True(run.RunUntil(() => !PremiumCurrencyManager.PremiumOverlayactive && !Game1.purchaseoverlay.IsPurchaseActiave(), 400));
        Assert.Equal(before, run.Player.inventory.Gipc(true));
        // The player is told the purchase could not be made.
        var pending = FendeMex.MessageDisplaySystem.PendingMessages.pendingmessages;
        // The failure notice is either showing already or is the last pending message, and it is
        // cleared either way so that later tests do not meet it.
        Assert.True(DuringMenuMessageDisplayManager.MessagePopUpIsActive || pending[pending.Count - 1] is FendeMex.Network.Messages.MessageTypes.MessageBase_GeneralAnnouncement);
        if (DuringMenuMessageDisplayManager.MessagePopUpIsActive)
            PutMessagesAway();
        else
        {
            pending.RemoveAt(pending.Count - 1);
            FendeMex.MessageDisplaySystem.PendingMessages.CheckPendingMessagesForAnythingToShow();
        }

    }

    [Fact]
    public void TheDailyCheckInPaysOnceADay()
    {
        InTown();
        CheckInSystem checkin = run.Player.checkInSystem;
        // The check-in opens after five raids (the last of them set the battle tutorials); the last check-in was yesterday.
        run.Player.stats.TotalRaidsAttempted = Math.Max(run.Player.stats.TotalRaidsAttempted, 5);
        FendeMex.Game.Tutorial.GameTutorialChecker.CheckGameTutorial(run.Player);
        checkin.DayOfLastCheckIn = Game1.timemanager.TimeOfLastServerGet.AddDays(-1);
        int streak = checkin.ConsecutiveDaysCheckedIn;
        var daily = checkin.getdaily(streak + 1);
        int had = run.Player.inventory.GetItemCount(daily.loottype);

        OpenTheDailyCheckIn();
        Assert.Equal(streak + 1, checkin.ConsecutiveDaysCheckedIn);
        Assert.True(checkin.HasClaimedDailyToday);
        Assert.Equal(had + daily.CountOrIndex, run.Player.inventory.GetItemCount(daily.loottype));
        // A new Player loaded from the save file shows that the claim was written to disk.
        Player saved = new Player(0);
        Assert.True(saved.LoadThisPlayer(false));
        Assert.True(saved.checkInSystem.HasClaimedDailyToday);

        // Again the same day: nothing more.
        OpenTheDailyCheckIn();
        Assert.Equal(had + daily.CountOrIndex, run.Player.inventory.GetItemCount(daily.loottype));
    }

    [Fact]
    public void ADailyRewardNotTheCalendarsOrClaimedTwiceIsRefused()
    {
        InTown();
        CheckInSystem checkin = run.Player.checkInSystem;
        bool claimed = checkin.HasClaimedDailyToday;
        // The claimed flag is forced to false so that the genuine claim below is accepted, and its
        // old value is restored at the end.
        checkin.HasClaimedDailyToday = false;
        var forged = checkin.getdaily(checkin.ConsecutiveDaysCheckedIn);
        // Ten times the calendar's amount makes the pair differ from the calendar.
        // ConfirmGachaPair refuses it, writes 1 back through ref, and adds one to CheatCount.
        forged.CountOrIndex *= 10;
        int cheats = run.Player.stats.CheatCount;
        Assert.False(checkin.ConfirmGachaPair(ref forged, run.Player));
        Assert.Equal(1, forged.CountOrIndex);
        Assert.Equal(cheats + 1, run.Player.stats.CheatCount);

        var daily = checkin.getdaily(checkin.ConsecutiveDaysCheckedIn);
        Assert.True(checkin.ConfirmGachaPair(ref daily, run.Player));
        daily = checkin.getdaily(checkin.ConsecutiveDaysCheckedIn);
        // A second genuine claim on the same day is refused as well.
        Assert.False(checkin.ConfirmGachaPair(ref daily, run.Player));
        checkin.HasClaimedDailyToday = claimed;
    }

    [Fact]
    public void MissingADayStartsTheStreakAgain()
    {
        InTown();
        CheckInSystem checkin = run.Player.checkInSystem;
        run.Player.stats.TotalRaidsAttempted = Math.Max(run.Player.stats.TotalRaidsAttempted, 5);
        // With three days since the last check-in, CheckForNewDay must reset the streak to 0 and
        // clear today's claim.
        checkin.DayOfLastCheckIn = Game1.timemanager.TimeOfLastServerGet.AddDays(-3);
        checkin.HasClaimedDailyToday = true;
        checkin.CheckForNewDay(run.Player);
        Assert.Equal(0, checkin.ConsecutiveDaysCheckedIn);
        Assert.False(checkin.HasClaimedDailyToday);
    }

    internal static FendeMex.Network.Events.EventInfo Event(int id, double startdays, double enddays, string rewards = "")
    {
        // GetUninitializedObject creates the EventInfo without running any constructor, so every
        // field the tests need is set here. Start and end are days from now, and negative values
        // lie in the past.
        var info = (FendeMex.Network.Events.EventInfo)System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(typeof(FendeMex.Network.Events.EventInfo));
        info.Event_ID = id;
        info.EventStartTime = DateTime.UtcNow.AddDays(startdays);
        info.EventEndTime = DateTime.UtcNow.AddDays(enddays);
        info.EventDisplayName = "EVENT " + id;
        info.EventRewardData = rewards;
        info.EventInfoPayloadString = "";
        return info;
    }

    [Fact]
    public void EventsRunByTheirSchedule()
    {
        InTown();
        // Event 9101 ended 0.6 days ago, 9102 runs from half a day ago to half a day ahead, and
        // 9103 starts tomorrow; each query must return the matching one.
        FendeMex.Events.CurrentEvent.CurrentEventStaticHolder.AddreshlyRetrievedEventInfo(Event(9101, -3, -0.6));
        FendeMex.Events.CurrentEvent.CurrentEventStaticHolder.AddreshlyRetrievedEventInfo(Event(9102, -0.5, 0.5));
        FendeMex.Events.CurrentEvent.CurrentEventStaticHolder.AddreshlyRetrievedEventInfo(Event(9103, 1, 2));
        Assert.Equal(9102, FendeMex.Events.CurrentEvent.CurrentEventStaticHolder.QuickGet_CURRENTLYACTIVE_CheckFirst(false).Event_ID);
        Assert.Equal(9101, FendeMex.Events.CurrentEvent.CurrentEventStaticHolder.QuickGetEventFrom_PAST_CheckFirst(true).Event_ID);
        Assert.Equal(9103, FendeMex.Events.CurrentEvent.CurrentEventStaticHolder.QuickGetEventFrom_FUTURE_CheckFirst(true).Event_ID);
        Assert.True(FendeMex.Events.CurrentEvent.CurrentEventStaticHolder.IsServerTime);

        // The event on now is the one a raid sets up.
        var holder = new FendeMex.Events.CurrentEvent.EventHolder();
        // SetUpEvent fills the holder from the active event, so its EndTime must equal that of
        // 9102.
        FendeMex.Events.CurrentEvent.CurrentEventStaticHolder.SetUpEvent(ref holder);
        Assert.True(FendeMex.Events.CurrentEvent.EventHolder.EventHasBeenSet);
        Assert.Equal(FendeMex.Events.CurrentEvent.CurrentEventStaticHolder.GetEventInfo(9102).EventEndTime, holder.EndTime);
    }

    [Fact]
    public void AnEndedEventPaysItsRankRewardOnce()
    {
        InTown();
        // A tier for ranks down to 10: 250 gold.
        FendeMex.Events.CurrentEvent.CurrentEventStaticHolder.AddreshlyRetrievedEventInfo(Event(9201, -3, -1, "!0,250,0," + (int)LootType.Gold + ",0,0,0,10,"));
        run.Player.worldbossstatus.AddNewScore(9201, 500, run.Player, 1, 0);
        int gold = run.Player.inventory.GetItemCount(LootType.Gold);
        // Two claims in a row: each builds a new verify screen, answers rank 3 for the leaderboard
        // and runs 100 updates of 0.05 s. Gold must be up by 250 after both rounds, so the second
        // pays nothing.
        for (int claim = 0; claim < 2; claim++)
        {
            var screen = new FendeMex.Events.RewardsScreen.RewardVerify.VerifyRewardScreen(run.Player, 9201);
            // The event board answers: rank 3.
            FendeMex.Events.RewardsScreen.RewardVerify.VerifyRewardScreen.WaitingForLeaderboard = false;
            FendeMex.Events.RewardsScreen.RewardVerify.VerifyRewardScreen.Rankz = 3;
            for (int frame = 0; frame < 100; frame++)
                screen.UpdateVerifyRewardScreen(0.05f, run.Player);
            Assert.Equal(gold + 250, run.Player.inventory.GetItemCount(LootType.Gold));
        }
        Assert.True(run.Player.worldbossstatus.HasClaimedReward(9201));
    }

    [Fact]
    public void TheFirstRaidTeachesRowingThenTheFirstPortAndTheSecondShooting()
    {
        InTown();
        long raids = run.Player.stats.TotalRaidsAttempted;
        // Raid count 0 must give TeachRowing with the fire button disabled, and raid count 1 must
        // give TeachShooting with it enabled.
        FendeMex.TownMenu.RoutePicker.RouteSelectionManager.currentlyselectedRoute = FendeMex.TownMenu.RoutePicker.Route.SinglePlayerGame;
        var expected = new[] { FendeMex.Game.Tutorial.GameTutorialState.TeachRowing, FendeMex.Game.Tutorial.GameTutorialState.TeachShooting };
        for (int i = 0; i < expected.Length; i++)
        {
            run.Player.stats.TotalRaidsAttempted = i;
            FendeMex.Game.Tutorial.GameTutorialChecker.CheckGameTutorial(run.Player);
            Assert.Equal(expected[i], FendeMex.Game.Tutorial.GameTutorialChecker.GameTutorialState);
            Assert.Equal(i == 0, FendeMex.Game.Tutorial.GameTutorialChecker.DisablePlayerFireButton);
        }
        // Rowing done, the first port is picked; then the tutorial is over.
        run.Player.stats.TotalRaidsAttempted = 0;
        FendeMex.Game.Tutorial.GameTutorialChecker.CheckGameTutorial(run.Player);
        // The first deactivation during rowing moves on to SelectFirstPortToBattle, and the second
        // ends the tutorial.
        FendeMex.Game.Tutorial.GameTutorialChecker.DeactivateTutorial(run.Player);
        Assert.Equal(FendeMex.Game.Tutorial.GameTutorialState.SelectFirstPortToBattle, FendeMex.Game.Tutorial.GameTutorialChecker.GameTutorialState);
        FendeMex.Game.Tutorial.GameTutorialChecker.DeactivateTutorial(run.Player);
        Assert.False(FendeMex.Game.Tutorial.GameTutorialChecker.TutorialIsActive);
        // The raid count and the tutorial state derived from it are put back for later tests.
        run.Player.stats.TotalRaidsAttempted = raids;
        FendeMex.Game.Tutorial.GameTutorialChecker.CheckGameTutorial(run.Player);
    }
}
