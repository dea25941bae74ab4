using System;
using System.Reflection;
using FendeMex;
using FendeMex.LootUsage;
using FendeMex.TownMenu;
using Microsoft.Xna.Framework;
using Xunit;
using Xunit.Abstractions;

[Collection("The game")]
public class TownTests
{
    readonly GameRun run;
    readonly ITestOutputHelper output;
    public TownTests(GameRun run, ITestOutputHelper output) { this.run = run; this.output = output; }

    /// <summary>A field down a path of private fields, from an object or (first name a type) a static.</summary>
    static object F(object o, params string[] path) { return GameRun.Field(o, path); }

    object Menu { get { return F(F(run, "game"), "gamestatemanager", "menumanager"); } }

    /// <summary>The town menu as a player finds it who is past the tutorials (two raids made, a seat bought, the town tutorials shown).</summary>
    void ToTown()
    {
        run.ToTownMenu();
        FendeMex.PlayerStats stats = run.Player.stats;
        stats.TutorialProgress = Math.Max(stats.TutorialProgress, 2);
        stats.TotalRaidsAttempted = Math.Max(stats.TotalRaidsAttempted, 2);
        stats.TotalSeatsPurchased = Math.Max(stats.TotalSeatsPurchased, 1);
        foreach (FendeMex.NEWTUTORIALS shown in Enum.GetValues(typeof(FendeMex.NEWTUTORIALS)))
            if (shown.ToString().StartsWith("Town_") || shown.ToString().StartsWith("Has"))
                stats.SetNewTutorialsShown(shown);
        FendeMex.TutorialSystem.TownMenuTutorial.TownTutorialManager.activetowntutorial = FendeMex.TutorialSystem.TownMenuTutorial.ActiveTownTutorial.None;
        FendeMex.GameFlags.SetBlockDialogueButtons(false);
    }

    /// <summary>Waits for the route picker to slide in and taps a route's icon.</summary>
    void TapRoute(FendeMex.TownMenu.RoutePicker.Route route)
    {
        object picker = null;
        Assert.True(run.RunUntil(() => menuStateManager.menustate == MenuState.RoutePicker && ((Vector2)F(picker = F(Menu, "routeselectionmanager"), "Offset")).X == 0, 600));
        foreach (object icon in (System.Collections.IList)F(picker, "routeicons"))
            if ((FendeMex.TownMenu.RoutePicker.Route)F(icon, "route") == route)
                run.Tap((Vector2)F(icon, "vLocation"));
    }

    /// <summary>Taps the boat at the pier, which sails out to the route picker.</summary>
    void SailOut()
    {
        FendeMex.Boats.Boat boat = (FendeMex.Boats.Boat)F(Menu, "piermanager", "boatmanager", "boat");
        Vector2 at = SEngine.RenderMath.TranslateWorldSpaceToScreenSpace(boat.BoatPosition);
        run.Tap(at - new Vector2(boat.FullBoatLength * 0.5f, boat.boatpieces[0].DrawRect.Height * boat.boatpieces[0].scale * 0.5f));
    }

    /// <summary>Goes to a town page as the shortcuts do and lets the camera settle.</summary>
    void GoTo(MenuState page)
    {
        if (menuStateManager.menustate == MenuState.Title)
        {
            run.RunUntil(() => false, 20);
            run.Tap(new Vector2(512, 400));
        }
        TownShortcut_OverrideManager.ForceToThisMenuState = page;
        Assert.True(run.RunUntil(() => menuStateManager.menustate == page && SEngine.Sengine.WorldOriginandScale == SEngine.Sengine.TargetWorldOriginandScale, 400), menuStateManager.menustate + " " + SEngine.Sengine.WorldOriginandScale + " " + SEngine.Sengine.TargetWorldOriginandScale);
    }

    /// <summary>Taps a point every 20 frames until done holds.</summary>
    bool TapUntil(Func<bool> done, Vector2 at, int taps = 50)
    {
        for (int i = 0; i < taps && !done(); i++)
            if (!run.RunUntil(done, 20))
                run.Tap(at);
        return done();
    }

    void TapWorld(Vector2 world)
    {
        run.Tap(SEngine.RenderMath.TranslateWorldSpaceToScreenSpace(world));
    }

    [Fact]
    public void RecruitingTakesItsCostAndAddsTheRecruit()
    {
        ToTown();
        run.Player.inventory.GiveLootToPlayer(LootType.Gold, 100000, run.Player.pvp_ticketsystem, default);
        GoTo(MenuState.TownHub);
        TapWorld(new Vector2(FendeMex.TownMenu.World.MainLayer.RecruitmentAndWeaponHut.HutXLoc, SceneData.FloorHeight - 100));
        object overlay = null;
        run.RunUntil(() => (overlay = F(Menu, "recruitmentmanager", "recruitmentoverlay")) != null, 5);
        Assert.NotNull(overlay);
        // The shop opens on the weapons; its recruit button leads to the recruitment panel.
        Assert.True(run.RunUntil(() => ((Vector2)F(overlay, "positioncontroller", "Offset")).X == 0, 200));
        SEngine.GameObject swap = (SEngine.GameObject)F(overlay, "weaponassigmentmanager", "swapbutton");
        run.Tap(swap.vLocation + new Vector2(swap.DrawRect.Width * swap.scale / 2 - 10, swap.DrawRect.Height * swap.scale / 2));
        object recruitment = null;
        Assert.True(run.RunUntil(() => (recruitment = F(overlay, "recruitmentmanager")) != null && ((Vector2)F(recruitment, "CurrentOffset")).X == -761.5f, 200));
        int gold = run.Player.inventory.GetItemCount(LootType.Gold), army = run.Player.playerarmy.getCurrentTotalUnitsInBaseCamp();
        run.Tap((Vector2)F(recruitment, "CurrentOffset") + (Vector2)F(recruitment, "recruitmentpanel", "newvikingmanager", "Location"));
        Assert.Equal(gold - FendeMex.Economy.EconomyData.GetCostForAVikingUnit(), run.Player.inventory.GetItemCount(LootType.Gold));
        Assert.True(run.RunUntil(() => run.Player.playerarmy.getCurrentTotalUnitsInBaseCamp() == army + 1, 300));
    }

    [Fact]
    public void TheHeroGridMarksAndSelectsTheHeroEachIconShows()
    {
        run.ToTownMenu();
        Player player = new Player(0);
        // Curly Horn Kari found and new while the two heroes listed before her never were: the grid's 61st icon shows her.
        FendeMex.HeroStatus kari = player.herostatusinfo.herostatuses[(int)FendeMex.HeroInfo.HEROTYPE.PR_CurlyHornKari];
        kari.Setherocollectedstatus(FendeMex.HeroCollectedState.Found_And_Alive, player, true);
        kari.IsNew = true;
        player.herostatusinfo.PrimarySelectedHeroID = (int)FendeMex.HeroInfo.HEROTYPE.PR_CurlyHornKari;
        FendeMex.HeroInfo.HSData hsdata = null;
        var grid = new FendeMex.TownMenu.Recruitment.Heroes.HeroIcons.HeroIconManager(player, 3, false, ref hsdata, out float firstnew, out _, false, false);
        var icon = ((System.Collections.Generic.List<FendeMex.TownMenu.Recruitment.Heroes.HeroIcons.HeroIcon>)F(grid, "heroicons"))[60];
        Assert.Equal(FendeMex.HeroInfo.HEROTYPE.PR_CurlyHornKari, icon.herotype);
        Assert.Equal(icon.vLocation.Y, firstnew);
        // The view opens on the selected hero.
        grid.AutoSelectActiveHero(player);
        grid.UpdateHeroIconManager(run.Player.player.touchinput, Vector2.Zero, 0.05f, false, hsdata, out FendeMex.HeroInfo.HEROTYPE pressed, player);
        Assert.Equal(FendeMex.HeroInfo.HEROTYPE.PR_CurlyHornKari, pressed);
    }

    void GiveLoot(int count)
    {
        foreach (LootType loot in new[] { LootType.Wood, LootType.Nails, LootType.Cloth, LootType.Rope, LootType.Iron, LootType.Gold })
            run.Player.inventory.GiveLootToPlayer(loot, count, run.Player.pvp_ticketsystem, default);
    }

    /// <summary>Opens the boat yard's shop, taps its buy button, goes through the reveal and closes the shop.</summary>
    void BuyAtTheBoatYard(Action bought, Action topup = null)
    {
        GoTo(MenuState.BoatYard);
        TapWorld(new Vector2(FendeMex.TownMenu.World.MainLayer.BoatyardHouse.BoatHouseLocation.X, SceneData.FloorHeight - 100));
        object overlay = null;
        Assert.True(run.RunUntil(() => (overlay = F(Menu, "boatyardmanager", "boatyardoverlay")) != null && ((Vector2)F(overlay, "positioncontroller", "Offset")).X == 0, 200));
        // The shortcut bar, where it is shown, slides away while the shop is open.
        Assert.True(!FendeMex.TownMenu.ShortCuts.ShortCutmanager.ShortCutsActive || ((Vector2)F(typeof(FendeMex.TownMenu.UIComponents.TownUIManager), "shortcuts", "BarOffset")).X == -1024f);
        int wood = run.Player.inventory.GetItemCount(LootType.Wood);
        run.Tap((Vector2)F(overlay, "boatyardframe", "revisedpanel", "costlayout", "alchemisttopupbutton", "vLocation"));
        topup?.Invoke();
        bought();
        Assert.True(run.Player.inventory.GetItemCount(LootType.Wood) < wood);
        // The purchase is shown on the boat reveal, which then returns to the town.
        Assert.True(run.RunUntil(() => Game1.gamestate == GameState.BoatReveal, 200));
        Assert.True(TapUntil(() => Game1.gamestate == GameState.Menu, new Vector2(512, 400)));
        Assert.True(TapUntil(() => !(bool)F(Menu, "boatyardmanager", "OverlayIsActive"), new Vector2(512, 400)));
    }

    [Fact]
    public void TheBoatYardBuysASeatForItsCost()
    {
        ToTown();
        GiveLoot(100000);
        // Back from a raid that made the seat affordable, the shortcut bar offers it.
        ReturnFromARaid();
        Assert.True(run.RunUntil(() => FendeMex.TownMenu.ShortCuts.ShortCutmanager.ShortCutsActive, 60));
        FendeMex.PlayerBoatData boat = run.Player.GetMostRecentlySelectedBoatData();
        int seats = boat.SeatsBuilt;
        BuyAtTheBoatYard(() => Assert.Equal(seats + 1, boat.SeatsBuilt));
    }

    [Fact]
    public void TheAlchemistSellsWhatASeatLacksForHacksilverAndTheSeatIsBought()
    {
        ToTown();
        // the seat's wood and the rest are there, its gold is not
        GiveLoot(100);
        run.Player.inventory.SpendLoot(LootType.Gold, run.Player.inventory.GetItemCount(LootType.Gold) - 1, run.Player.pvp_ticketsystem, FendeMex.Annalytics.gpgs.LocationOfSpend.BoatSeat);
        run.Player.inventory.Gipc(100000, FendeMex.Annalytics.gpgs.PCSource.None);
        int hacksilver = run.Player.inventory.Gipc(true);
        FendeMex.PlayerBoatData boat = run.Player.GetMostRecentlySelectedBoatData();
        // a seat still to build; the shop's view is made anew for it, as after a purchase
        boat.SeatsBuilt = 1;
        FendeMex.GenericUI.AlchemistTopUp.AlchemistTopUpButton.ForceResetViewNow = true;
        BuyAtTheBoatYard(() => Assert.Equal(2, boat.SeatsBuilt), () =>
        {
            // the alchemist's offer slides in over the shop; its buy button pays in hacksilver
            object panel = null;
            Assert.True(run.RunUntil(() => (panel = F(F(run, "game"), "gamestatemanager", "premiumcurrencymanager", "overlayframe", "layoutFSM", "alchemistinfo", "buypanelmanager")) != null && ((Vector2)F(panel, "Offset")).X == 0, 200));
            run.Tap((Vector2)F(panel, "Offset") + (Vector2)F(panel, "FranePos") + (Vector2)F(panel, "alchemistbuttons", "button", "vLocation"));
            Assert.True(run.Player.inventory.Gipc(true) < hacksilver);
            Assert.True(run.RunUntil(() => !FendeMex.PremiumCurrency.PremiumCurrencyManager.PremiumOverlayactive, 400));
        });
    }

    [Fact]
    public void TheBoatYardBuysTheNextBoatOnceItsSeatsAreFullAndItIsUnlocked()
    {
        ToTown();
        GiveLoot(1000000);
        FendeMex.PlayerBoatData boat = run.Player.GetMostRecentlySelectedBoatData();
        boat.SeatsBuilt = FendeMex.Economy.BoatCosts.GetMaximumSeatsForThisBoat(boat.ThisBoatType);
        FendeMex.PlayerBoatData next = run.Player.boatdatamanager.playerboatdata[(int)boat.ThisBoatType + 1];
        // As the guardian's defeat leaves it.
        next.IsAvailableForPurchase = true;
        BuyAtTheBoatYard(() => Assert.Same(next, run.Player.GetMostRecentlySelectedBoatData()));
        Assert.Equal(1, next.SeatsBuilt);
    }

    [Fact]
    public void ThePierSetsOutTheArmyAndTheMapChoosesTheRaid()
    {
        ToTown();
        GoTo(MenuState.Pier);
        run.Player.playerarmy.armyinBoat = null;
        run.Player.playerarmy.AddUnitToArmy(5);
        SailOut();
        Assert.Equal(Math.Min(run.Player.GetMostRecentlySelectedBoatData().SeatsBuilt, run.Player.playerarmy.getCurrentTotalUnitsInBaseCamp()), run.Player.playerarmy.armyinBoat.NumberOfStandardTroopsInArmy);

        // The boat sails out to the route picker, whose sea raid opens the map.
        TapRoute(FendeMex.TownMenu.RoutePicker.Route.SinglePlayerGame);
        object map = null;
        Assert.True(run.RunUntil(() => menuStateManager.menustate == MenuState.MapView && ((Vector2)F(map = F(Menu, "mapviewmanager"), "VerticalOffset")).Y == 0, 600));

        // A tap on the first stage of the first wave opens its summary, whose battle button launches the raid.
        object wave = ((System.Collections.IList)F(map, "wavemanager", "waves"))[0];
        object stage = ((System.Collections.IList)F(wave, "iconlayoutmanager", "icons"))[0];
        run.Tap((Vector2)F(map, "VerticalOffset") + (Vector2)F(map, "DragOffset") + (Vector2)F(map, "wavemanager", "FrameTopLeft") + (Vector2)F(wave, "OriginForThisWave") + (Vector2)F(stage, "vLocation"));
        Type summary = typeof(FendeMex.TownMenu.MapViewer.Waves.Icons.SummaryScreen.SummaryHolder).Assembly.GetType("FendeMex.TownMenu.MapViewer.Waves.Icons.SummaryScreen.SummaryScreenManager");
        Assert.True((bool)F(summary, "RevisedSummaryIsActive"));
        run.RunUntil(() => false, 60);
        int stamina = run.Player.stam.GetCurrentStamina(false);
        object holder = F(summary, "summaryholder"), sea = F(holder, "seasidemanager"), battle = F(sea, "battlebutton");
        run.Tap((Vector2)F(holder, "frameholder", "genericframe", "Position") + (Vector2)F(sea, "CentrePoint") + (Vector2)F(battle, "ButtonOffset") + (Vector2)F(battle, "button", "vLocation"));
        Assert.True(run.Player.stam.GetCurrentStamina(false) < stamina);
        Assert.Equal(0, FendeMex.TownMenu.RoutePicker.RouteSelectionManager.GetIndexForTown());
        Assert.True(run.RunUntil(() => Game1.gamestate != GameState.Menu, 100));
        Assert.Equal(GameState.GameSetUp, Game1.nextgamestate);
    }

    [Fact]
    public void ReturnFromRaidHandsOutTheRelicTaken()
    {
        ToTown();
        // A sea raid won on the first stage of the first wave, as the battle leaves it.
        FendeMex.RelicStatus relic = run.Player.trophy_andworldprogress.trophiesandprogress_FullWave[0].relicstatuses[0];
        relic.Thisrelicstatus = FendeMex.RELICSTATUS.RELIC_JUST_TAKEN_IN_LAST_RAID_HOLDINGTOSHOWINREWARDSSCREEN;
        FendeMex.TrophyCollection.NewRelicWasTakenThisRound = true;
        ReturnFromARaid();
        Assert.Equal(FendeMex.RELICSTATUS.HELDBYPLAYER, relic.Thisrelicstatus);
    }

    [Fact]
    public void TheFirstWeaponEarnedInARaidIsRevealedAfterIt()
    {
        ToTown();
        FendeMex.WeaponsInventory weapons = run.Player.inventory.weaponsInventory;
        weapons.PreGiveWeaponFromGacha(0);
        var grid = new FendeMex.TownMenu.Recruitment.WeaponsAssignment.WeaponsRack.ReservedWepaonsGrid.WeaponsInReserveManager(run.Player, 3f, true, out _);
        weapons.WeaponsEarned_ButNotTransferred.Clear();
        Assert.True((bool)F(((System.Collections.IList)F(grid, "weaponicons"))[0], "revealcomponentActive"));
    }

    /// <summary>Goes back to the town as a sea raid on the first stage of the first wave leaves it, through the raid's return to the pier.</summary>
    void ReturnFromARaid()
    {
        FendeMex.TownMenu.RoutePicker.RouteSelectionManager.currentlyselectedRoute = FendeMex.TownMenu.RoutePicker.Route.SinglePlayerGame;
        FendeMex.TownMenu.World.WaveWrapManager.SetWave(0);
        Game1.IsPlayingLandBattle = false;
        Game1.screenfade.BeginFade(true);
        Game1.nextgamestate = GameState.MenuSetUp;
        Assert.True(run.RunUntil(() => menuStateManager.menustate == MenuState.ReturnFromRaid, 300));
        Assert.True(TapUntil(() => menuStateManager.menustate == MenuState.Pier, new Vector2(874, 730)), "" + F(Menu, "returnfromraidmanager", "returnfromraidstate"));
    }

    [Fact]
    public void TheVaultListsTheLootAndSpendsItOnTheGhostBank()
    {
        ToTown();
        GiveLoot(100000);
        GoTo(MenuState.Vault);
        run.RunUntil(() => false, 60);
        // The loot given is laid out as crates in the vault.
        Assert.NotEmpty((System.Collections.IList)F(Menu, "lootvaultmanager", "lootlayoumanager", "lootitem"));
        object bank = F(Menu, "lootvaultmanager", "ghostBankWindow");
        System.Collections.IList tabs = (System.Collections.IList)F(bank, "resourceTabs");
        // The first visit's tutorial goes with a tap.
        Assert.True(TapUntil(() => !(bool)F(Menu, "lootvaultmanager", "lootVaultTutorialManager", "IsActive"), new Vector2(512, 400)));
        object wood = tabs[1];
        Assert.Equal(LootType.Wood, (LootType)F(wood, "info", "resourceKind"));
        run.Tap((Vector2)F(wood, "vLocationIncludingLerp") + new Vector2(20, 20));
        Assert.True(run.RunUntil(() => (bool)F(wood, "isSelected"), 20));
        run.RunUntil(() => false, 60);
        int woodheld = run.Player.inventory.GetItemCount(LootType.Wood), cap = run.Player.inventory.CurrentGhostBankCaps.GetCount(LootType.Wood, false);
        run.Tap((Vector2)F(bank, "purchaseWindow", "PurchaseButtonPosition"));
        Assert.True(run.Player.inventory.GetItemCount(LootType.Wood) < woodheld);
        Assert.True(run.Player.inventory.CurrentGhostBankCaps.GetCount(LootType.Wood, false) > cap);
    }

    [Fact]
    public void TheDailiesRouteShowsTheCalendarAndGoesBack()
    {
        ToTown();
        run.Player.stats.TotalRaidsAttempted = Math.Max(run.Player.stats.TotalRaidsAttempted, 5);
        GoTo(MenuState.Pier);
        SailOut();
        TapRoute(FendeMex.TownMenu.RoutePicker.Route.DailyCI);
        Assert.True(run.RunUntil(() => menuStateManager.menustate == MenuState.Dailies, 300));
        // With the server time the calendar is shown and today's check-in is taken (its payout: PremiumEventsTests).
        object dailies = F(Menu, "dailiesmanager");
        Assert.True((bool)F(dailies, "HasServerTime"));
        Assert.NotNull(F(dailies, "calendarmanager"));
        Assert.Null(F(dailies, "nointernet"));
        Assert.True(run.Player.checkInSystem.HasClaimedDailyToday);
        Assert.True(TapUntil(() => menuStateManager.menustate == MenuState.RoutePicker, (Vector2)F(dailies, "backbutton", "vLocation") - new Vector2(50, 0)));
    }

    [Fact]
    public void TheDailyRewardIsPaidOnceADay()
    {
        run.ToTownMenu();
        FendeMex.CheckInSystem checkin = new FendeMex.CheckInSystem();
        Player player = new Player(0);
        var daily = checkin.getdaily(checkin.ConsecutiveDaysCheckedIn);
        Assert.Equal(LootType.Gold, daily.loottype);
        Assert.Equal(100, daily.CountOrIndex);
        Assert.True(checkin.ConfirmGachaPair(ref daily, player));
        // A second claim the same day is turned into one gold.
        var again = checkin.getdaily(checkin.ConsecutiveDaysCheckedIn);
        Assert.False(checkin.ConfirmGachaPair(ref again, player));
        Assert.Equal(1, again.CountOrIndex);
        Assert.Equal(1, player.stats.CheatCount);
    }

    [Fact]
    public void TheMissionDetailsShowAndGoBackToTheRoutePicker()
    {
        ToTown();
        run.Player.stats.TotalRaidsAttempted = Math.Max(run.Player.stats.TotalRaidsAttempted, 5);
        GoTo(MenuState.Pier);
        SailOut();
        TapRoute(FendeMex.TownMenu.RoutePicker.Route.Mission02);
        Assert.True(run.RunUntil(() => menuStateManager.menustate == MenuState.MissionDetailsView, 200));
        object details = F(Menu, "missiondetailsmanager");
        Assert.True(run.RunUntil(() => ((Vector2)F(details, "Offset")).X == 0, 200));
        run.Tap((Vector2)F(details, "framebox", "vLocation") + (Vector2)F(details, "missiondetailbuttonmanager", "GoButton", "vLocation"));
        Assert.True(run.RunUntil(() => menuStateManager.menustate == MenuState.RoutePicker, 200));
    }

    [Fact]
    public void TheEventRouteStaysShutUntilItIsUnlocked()
    {
        ToTown();
        run.Player.stats.TotalRaidsAttempted = Math.Max(run.Player.stats.TotalRaidsAttempted, 5);
        // an event is on, and the event route opens with the first relics and two land battles won
        FendeMex.Events.CurrentEvent.CurrentEventStaticHolder.AddreshlyRetrievedEventInfo(PremiumEventsTests.Event(7, -1, 1));
        int won = run.Player.stats.LandBattlesWon;
        run.Player.stats.LandBattlesWon = 0;
        FendeMex.TownMenu.RoutePicker.RouteSelectionManager.currentlyselectedRoute = FendeMex.TownMenu.RoutePicker.Route.SinglePlayerGame;
        GoTo(MenuState.Pier);
        SailOut();
        TapRoute(FendeMex.TownMenu.RoutePicker.Route.WorldBoss);
        run.RunUntil(() => false, 30);
        run.Player.stats.LandBattlesWon = won;
        Assert.Equal(FendeMex.TownMenu.RoutePicker.Route.SinglePlayerGame, FendeMex.TownMenu.RoutePicker.RouteSelectionManager.currentlyselectedRoute);
        Assert.Equal(MenuState.RoutePicker, menuStateManager.menustate);
    }

    [Fact]
    public void TheShipOfTheDeadTakesTheMercenariesOutAndBack()
    {
        ToTown();
        run.Player.stats.TotalRaidsAttempted = Math.Max(run.Player.stats.TotalRaidsAttempted, 5);
        GoTo(MenuState.Pier);
        SailOut();
        TapRoute(FendeMex.TownMenu.RoutePicker.Route.Mercenaries);
        Assert.True(run.RunUntil(() => menuStateManager.menustate == MenuState.Mercenaries, 300));
        object buttons = F(Menu, "mercenaryviewmanager", "revisedblackhand", "buttonmanager");
        // The crew's talk goes on with taps until Daldania has spewed the gacha and the back button is in.
        Assert.True(TapUntil(() => (bool)F(buttons, "IsActive") && ((Vector2)F(buttons, "Offset")).X == 0, new Vector2(512, 100), 100), "" + F(Menu, "mercenaryviewmanager", "mercarmy", "TalkingIsDone"));
        run.Tap((Vector2)F(buttons, "BackButton", "vLocation"));
        // Back in town the raid's return pop-up is skipped for the ship of the dead.
        Assert.True(run.RunUntil(() => Game1.gamestate == GameState.Menu && menuStateManager.menustate == MenuState.Pier, 600), Game1.gamestate + " " + menuStateManager.menustate);
    }

    [Fact]
    public void WithTheOldGachaTheShipOfTheDeadShowsItsRewardPanel()
    {
        ToTown();
        FlagSettings.UseNewGacha = false;
        try
        {
            menuStateManager.menustate = MenuState.MercenariesSetUp;
            object panel = null;
            // the panel opens by itself after the crew's talk, and slides down
            Assert.True(run.RunUntil(() => (panel = F(Menu, "mercenaryviewmanager", "gashaponmanager")) != null && ((Vector2)F(panel, "gashaponpositionmanager", "Offset")).Y == 0, 300));
            var frame = (SEngine.GameObject)F(panel, "gashaponframe");
            var device = ((Game)F(run, "game")).GraphicsDevice;
            int width = device.PresentationParameters.BackBufferWidth;
            Color[] screen = new Color[width * device.PresentationParameters.BackBufferHeight];
            device.GetBackBufferData(screen);
            Vector2 half = new Vector2(frame.DrawRect.Width, frame.DrawRect.Height) * frame.scale / 2, at = frame.vLocation - half, to = frame.vLocation + half;
            Color sea = screen[300 * width + width - 20];
            // no sea shows through the panel
            for (int y = (int)at.Y + 2; y < to.Y - 2; y += 4)
                for (int x = (int)at.X + 2; x < to.X - 2; x += 4)
                    Assert.NotEqual(sea, screen[y * width + x]);
        }
        finally
        {
            FlagSettings.UseNewGacha = true;
            menuStateManager.menustate = MenuState.MercenariesSetUp;
        }
    }

    [Fact]
    public void TheMerchantsMonsterBoxSellsAHeroRollForItsCostAndGivesTheHero()
    {
        ToTown();
        // The merchant brings the box from Thursday to Sunday: from Monday to Wednesday the game's clock (its offset from
        // the machine's) is put on to Thursday, and the town, which plans the merchant's visit, is set up again.
        FieldInfo offset = typeof(FendeMex.TimeManager.DateTimeManager).GetField("DIfferenceBetweenServerDateTimeAndLocalDateTimeAtTimeOfGet", BindingFlags.NonPublic | BindingFlags.Instance);
        long before = (long)offset.GetValue(Game1.timemanager);
        int day = (int)Game1.timemanager.GetDateTimeNow(out _).DayOfWeek;
        if (day >= 1 && day <= 3)
        {
            offset.SetValue(Game1.timemanager, before + (4 - day) * TimeSpan.TicksPerDay);
            Game1.gamestate = Game1.nextgamestate = GameState.MenuSetUp;
            ToTown();
        }
        run.Player.stats.TotalRaidsAttempted = Math.Max(run.Player.stats.TotalRaidsAttempted, 5);
        run.Player.inventory.Gipc(10000, FendeMex.Annalytics.gpgs.PCSource.StartOfGame);
        int silver = run.Player.inventory.Gipc(false);
        // The town's monster box shortcut leads to the campfire and taps the merchant, whose shop opens on the box.
        TownShortcut_OverrideManager.ShortCutWasTapped(FendeMex.TownMenu.ShortCuts.SHORTCUT.Nomad_MonsterBox, run.Player);
        object gacha = null;
        Assert.True(run.RunUntil(() => FendeMex.TownMenu.MainMenu.MainMenuManager.merchantreveal != null && (gacha = F(FendeMex.TownMenu.MainMenu.MainMenuManager.merchantreveal, "herogachamanager")) != null, 600));
        run.RunUntil(() => false, 60);
        var box = FendeMex.VikingCharacters.VillagePeople.TravellingMerchent.TravellingMerchantGuy.scheduler.mbox;
        var drop = box.mbps[run.Player.checkInSystem.GetNextDrop(true)];
        int souls = run.Player.inventory.GetHeroSouls(false);
        // The buy button takes the box's cost and rolls the dice, whose stop shows the hero drawn.
        run.Tap((Vector2)F(gacha, "heroviewmanager", "buttons", "spendsomehacksilver", "vLocation"));
        Assert.Equal(silver - box.Cost, run.Player.inventory.Gipc(false));
        Assert.True((bool)F(gacha, "ShowingDiceRoller"));
        Assert.True(TapUntil(() => (bool)F(gacha, "dicerollmanager", "IsSHowingReval"), (Vector2)F(gacha, "dicerollmanager", "rollingdice", "vLocation")));
        // The hero drawn is given, or its souls while it is not yet recruited.
        Assert.True(run.Player.herostatusinfo.herostatuses[drop.Index].Getherocollectedstatus() == FendeMex.HeroCollectedState.Found_And_Alive || run.Player.inventory.GetHeroSouls(false) > souls);
        // The reveal is tapped away, and the box's back button closes the merchant.
        Assert.True(TapUntil(() => !(bool)F(gacha, "ShowingDiceRoller"), new Vector2(512, 400)));
        Assert.True(TapUntil(() => !FendeMex.TownMenu.CampFire.TravellingMerchantRevealManager.IsActive, (Vector2)F(gacha, "heroviewmanager", "buttons", "backbutton", "vLocation")));
        offset.SetValue(Game1.timemanager, before);
    }

    [Fact]
    public void TheTitleIsTappedAwayToTheCampfire()
    {
        run.ToTownMenu();
        GameState before = Game1.Previousnextgamestate;
        // As after the intro, the town opens on its title.
        Game1.Previousnextgamestate = GameState.IntroCutScene;
        Game1.gamestate = Game1.nextgamestate = GameState.MenuSetUp;
        Assert.True(run.RunUntil(() => menuStateManager.menustate == MenuState.Title, 50));
        // Taps in its first 0.7 seconds are not taken.
        run.Tap(new Vector2(512, 400));
        Assert.Equal(MenuState.Title, menuStateManager.menustate);
        run.RunUntil(() => false, 20);
        run.Tap(new Vector2(512, 400));
        Assert.True(run.RunUntil(() => menuStateManager.menustate == MenuState.CampFire, 100));
        Game1.Previousnextgamestate = before;
    }

    [Fact]
    public void TheBackKeyOpensTheQuitPanelWhoseCancelGoesOnAndWhoseOKQuits()
    {
        ToTown();
        GoTo(MenuState.CampFire);
        var panel = (FendeMex.TownMenu.ConfirmQuitPanel.ConfirmQuitPanelManager)F(typeof(MenuManager), "quitegamemanager");
        // MonoGame's SDL keyboard reports the keys in this list, which the window's key events fill.
        var keys = (System.Collections.Generic.List<Microsoft.Xna.Framework.Input.Keys>)F(typeof(Microsoft.Xna.Framework.Input.Keyboard), "_keys");
        void Back() { keys.Add(Microsoft.Xna.Framework.Input.Keys.Escape); run.RunUntil(() => false, 1); keys.Clear(); run.RunUntil(() => false, 1); }
        bool Open() { return run.RunUntil(() => panel.IsActive && (float)F(panel, "lerper", "Value") == 0, 200); }
        Back();
        Assert.True(Open());
        run.Tap((Vector2)F(panel, "Cancel", "vLocation"));
        Assert.True(run.RunUntil(() => !panel.IsActive, 200));
        Assert.False(Game1.ForceGameQuit);
        Assert.Equal(MenuState.CampFire, menuStateManager.menustate);
        Back();
        Assert.True(Open());
        run.Tap((Vector2)F(panel, "OK", "vLocation"));
        Assert.True(Game1.ForceGameQuit);
        // The tests' game goes on: the flag is put back, and back closes the panel as Cancel does.
        Game1.ForceGameQuit = false;
        Back();
        Assert.True(run.RunUntil(() => !panel.IsActive, 200));
    }
}
