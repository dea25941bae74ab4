/*
 * These tests reach the game's screens on the shared GameRun of the "The game" collection. Each
 * test prepares player data and static flags as the game's own handlers would, starts the fade or
 * calls the entry point those handlers use, and then taps until the screen is left. The tests then
 * compare inventory, stats or state with values read beforehand. F reads private fields along a
 * dotted path, FadeTo copies a handler's leave, and TapUntilLeft waits for the screen to fade in
 * and taps until a fade starts. Because all the tests share one game and player, they check
 * differences rather than absolute counts, and some reset statics when they finish.
 */
using System;
using System.Linq;
using System.Reflection;
using FendeMex;
using FendeMex.LootUsage;
using FendeMex.PremiumCurrency;
using FendeMex.TownMenu.Recruitment.Heroes.HeroButtons;
using FendeMex.TownMenu.MercenaryGacha.NewBlackHand.VomitBalls;
using Microsoft.Xna.Framework;
using Xunit;

/// <summary>The screens of GameStateManager, each reached the way the game leads there.</summary>
[Collection("The game")]
public class ScreensTests
{
    /// <summary>
    /// The running game that xUnit injects is shared by every test in the collection, so what one
    /// test leaves in place the next one finds.
    /// </summary>
    readonly GameRun run;
    public ScreensTests(GameRun run) { this.run = run; }

    /// <summary>A field of the running game or of a screen, along a dotted path of (private) field names.</summary>
    static object F(object o, string path) { return GameRun.Field(o, path.Split('.')); }

    /// <summary>What the game's handlers do to leave for a screen.</summary>
    static void FadeTo(GameState next)
    {
        // Only the fade and the next state are set here; the game makes the switch in its own
        // update, so callers step the run afterwards.
        Game1.screenfade.BeginFade(true);
        Game1.nextgamestate = next;
    }

    /// <summary>Runs until the screen is up (faded in), then taps at a point until the game leaves it for another.</summary>
    void TapUntilLeft(GameState screen, Vector2 at, GameState to)
    {
        // Taps begin only after the screen is current and no fade is running; the wait allows up
        // to 400 steps.
        Assert.True(run.RunUntil(() => Game1.gamestate == screen && !Game1.screenfade.FadeActive, 400));
        // There are up to 100 taps, ten steps apart. A fade starting is taken as the sign that the
        // screen accepted the tap; if none starts, the check below fails.
        for (int i = 0; i < 100 && !Game1.screenfade.FadeActive; i++)
        {
            run.Tap(at);
            run.RunUntil(() => false, 10);
        }
        Assert.True(run.RunUntil(() => Game1.gamestate == to, 400));
    }

    [Fact]
    public void LevelUpSpendsTheGoldAndLevelsTheHeroUp()
    {
        run.ToTownMenu();
        Player player = run.Player;
        // Hero slot 0 is chosen for the level-up, and the ascension level and gold are read before
        // anything is spent.
        HeroSelectButtonManager.SelectedJeroForLevellingUp = 0;
        int level = player.herostatusinfo.herostatuses[0].GetAsscensionLevel();
        player.inventory.GiveLootToPlayer(LootType.Gold, 500, player.pvp_ticketsystem, FendeMex.Annalytics.gpgs.PCSource.CompletingWave);
        int gold = player.inventory.GetItemCount(LootType.Gold);
        player.herostatusinfo.herostatuses[0].SubAssencion_XPLevel = 100;

        // The spend goes through the same gold-spending entry the purchase takes, and the level-up
        // view is left with a tap in the middle.
        PremiumCurrencyResult.SpendGold(IAPType.HeroLevelUp, 100, player);
        TapUntilLeft(GameState.LevelUpHeroView, new Vector2(512, 384), GameState.Menu);
        // Exactly 100 gold is gone and the ascension level rose by one.
        Assert.Equal(gold - 100, player.inventory.GetItemCount(LootType.Gold));
        Assert.Equal(level + 1, player.herostatusinfo.herostatuses[0].GetAsscensionLevel());
    }

    [Fact]
    public void EvolutionShowsTheEvolvedHeroAndGoesBackToTheTown()
    {
        run.ToTownMenu();
        Player player = run.Player;
        player.inventory.GiveHeroSouls(50);
        int souls = player.inventory.GetHeroSouls(false);
        // Both the evolve hero id and the selected hero are set to slot 0, and the cost equals the
        // 50 souls just given, so the check expects the count to drop by exactly 50.
        FendeMex.LevelUpView.LevelUpViewManager.HeroIDForEvolve = HeroSelectButtonManager.SelectedJeroForLevellingUp = 0;
        FendeMex.LevelUpView.LevelUpViewManager.CostInHSForEvolve = 50;
        // what the hero screen's evolve button does; then yes on the overlay
        PremiumCurrencyManager.ActivatePremiumCurrencyManager(IAPType.HeroEvolve);
        // The overlay's layouts are searched each time by type name, because the overlay may not
        // exist yet; the search gives null until a HeroEvolveLayout is there.
        Func<object> layout = () => ((System.Collections.IDictionary)F(run, "game.gamestatemanager.premiumcurrencymanager.overlayframe.layoutFSM.layouts")).Values.Cast<object>().FirstOrDefault(l => l.GetType().Name == "HeroEvolveLayout");
        Assert.True(run.RunUntil(() => layout() != null, 100));
        run.RunUntil(() => false, 60);
        // The yes button's position is re-read and tapped up to 20 times, until the next state
        // becomes EvolutionSetUp.
        for (int i = 0; i < 20 && Game1.nextgamestate != GameState.EvolutionSetUp; i++)
            run.Tap((Vector2)F(layout(), "yesButton.vLocation"));
        Assert.Equal(souls - 50, player.inventory.GetHeroSouls(false));

        TapUntilLeft(GameState.Evolution, new Vector2(874, 675), GameState.Menu);
        // An evolution level of 1 assumes hero 0 began the test unevolved.
        Assert.Equal(1, player.herostatusinfo.herostatuses[0].GetEvolutionLevel());
    }

    [Fact]
    public void TheForgeSpendsTheGoldAndTheCopyAndTheRevealShowsTheResult()
    {
        run.ToTownMenu();
        Player player = run.Player;
        player.inventory.GiveLootToPlayer(LootType.Gold, 500, player.pvp_ticketsystem, FendeMex.Annalytics.gpgs.PCSource.CompletingWave);
        int gold = player.inventory.GetItemCount(LootType.Gold);
        var weapon = player.inventory.weaponsInventory.WeaponInventoryStatus[0];
        // One reserve copy is given and is used up by the merge, which the check at 574 shows by
        // finding zero left.
        weapon.NumberHeldInReserve = 1;
        int level = weapon.CurrentUpgradeLevel;
        LayoutSharedData.weaponRef = 0;
        // These shared layout values stand where the merge overlay would put them: weapon slot 0,
        // the success rate and 50 gold.
        LayoutSharedData.weaponMergeSuccessRate = 99;
        LayoutSharedData.goldToSpend = 50;

        PremiumCurrencyResult.DoSpecialAction(IAPType.EquipmentMerge, player);
        TapUntilLeft(GameState.MergeResultReveal, new Vector2(512, 384), GameState.Menu);
        Assert.Equal(gold - 50, player.inventory.GetItemCount(LootType.Gold));
        Assert.Equal(0, weapon.NumberHeldInReserve);
        // The expected level rises only when the reveal reports success, so the check holds
        // whichever way the merge turned out.
        Assert.Equal(level + (FendeMex.WeaponMergeReveal.WeaponMergeRevealManager.WeaponMergeWasSuccess ? 1 : 0), weapon.CurrentUpgradeLevel);
    }

    [Fact]
    public void AVersionNewerThanTheGameCutsInWithTheMessageScreen()
    {
        run.ToTownMenu();
        var status = new FendeMex.Network.Messages.MessageTypes.Message_Serverstatus();
        status.CurrentEventUID = "0";
        // The test treats this version number as above the running game's; the event id is left at
        // "0".
        status.VersionNumberForThisUsersRegionAndPlatform = 1000;
        FendeMex.MessageDisplaySystem.PendingMessages.AddNewmessage(status, run.Player);
        try
        {
            Assert.True(run.RunUntil(() => Game1.gamestate == GameState.MessageDisplaySystem && !Game1.screenfade.FadeActive, 400));
            Assert.Equal(FendeMex.MessageDisplaySystem.MessageMode.VersionNumberError, ((FendeMex.MessageDisplaySystem.MessageButtonAndEventManager)F(run, "game.gamestatemanager.messagedisplaymanager.messgebuttonevents")).messageMode);
            // there is no way on but updating the game
            run.Tap(new Vector2(150, 675));
            // A back tap must not leave the screen within 100 steps, so the assert expects the
            // wait to time out.
            Assert.False(run.RunUntil(() => Game1.gamestate != GameState.MessageDisplaySystem, 100));
        }
        finally
        {
            // The queue is cleared and checked again even when an assert fails, so the shared run
            // is not held on this message afterwards.
            FendeMex.MessageDisplaySystem.PendingMessages.pendingmessages.Clear();
            FendeMex.MessageDisplaySystem.PendingMessages.CheckPendingMessagesForAnythingToShow();
        }
    }

    [Fact]
    public void ValhallaAfterALostVoyageLeadsToTheRelicSmashForTheFriendsBeatenThenToTheTown()
    {
        run.ToTownMenu();
        Player player = run.Player;
        FendeMex.TownMenu.RoutePicker.RouteSelectionManager.currentlyselectedRoute = FendeMex.TownMenu.RoutePicker.Route.SinglePlayerGame;
        FendeMex.Game.GaneOverHandler.PlayerLostSinglePlayerGame = false;
        player.livestats.LeaderboardFriendsJustBeaten = new System.Collections.Generic.List<FendeMex.Network.Leaderboard.LeaderBoardEntry>
            { new FendeMex.Network.Leaderboard.LeaderBoardEntry(10, "Friend", "friend-uid", Spring.Comms.SocialType.Facebook) };
        // Both counts are read first, because the relic smash may end in either a smash or mercy
        // for the one friend.
        int smashes = player.stats.SmashesToFriends, mercies = player.stats.MercyShownToFriends;
        // what the sea battle's game-over handler does on the single player route
        FadeTo(GameState.Vallhalla_GameOverSetUp);

        TapUntilLeft(GameState.Vallhalla_GameOver, new Vector2(512, 384), GameState.RelicSmash);
        // Odin keeps the hero that sailed
        Assert.Equal(HeroCollectedState.FoundAndDead, player.herostatusinfo.herostatuses[player.herostatusinfo.PrimarySelectedHeroID].Getherocollectedstatus());
        TapUntilLeft(GameState.RelicSmash, new Vector2(874, 675), GameState.Menu);
        // The sum of both counts rises by one either way. A smash gives smashes+1 = (smashes+1) +
        // mercies − mercies, and mercy gives smashes+1 = smashes + (mercies+1) − mercies.
        Assert.Equal(smashes + 1, player.stats.SmashesToFriends + player.stats.MercyShownToFriends - mercies);
    }

    [Fact]
    public void TheLootCaveOffersNoAdvertWithNoAdToShowAndBackGoesToTheOptions()
    {
        run.ToTownMenu();
        Player player = run.Player;
        int silver = player.inventory.Gipc(false);
        // what the loot cave's tap does
        FadeTo(GameState.AdvertisingSetUp);
        FendeMex.Adverrtising.TunnelOfTimeManager.location = FendeMex.Annalytics.gpgs.ADVERTLOCATION.LootCave;
        Assert.True(run.RunUntil(() => Game1.gamestate == GameState.Advertising && !Game1.screenfade.FadeActive, 400));

        // No advert is available here, so the offer tap below has to leave the screen where it is.
        Assert.False(SpringAdvert.AdvertManager_Android.ThereAreAdsToShow());
        run.Tap(new Vector2(768, 675));
        // Forty steps pass without the state changing, which shows the offer tap did nothing.
        Assert.False(run.RunUntil(() => Game1.gamestate != GameState.Advertising, 40));
        TapUntilLeft(GameState.Advertising, new Vector2(150, 675), GameState.Menu);
        // Back returns to the town's options screen, and the silver count is unchanged.
        Assert.Equal(FendeMex.TownMenu.MenuState.Options, FendeMex.TownMenu.menuStateManager.menustate);
        Assert.Equal(silver, player.inventory.Gipc(false));
    }

    [Fact]
    public void TheBoatYardShowsTheNewSeatThenGoesBackToTheTown()
    {
        run.ToTownMenu();
        Player player = run.Player;
        var boat = player.boatdatamanager.GetMostRecentlySelectedBoatData();
        int seats = boat.SeatsBuilt;
        LootList cost = FendeMex.Economy.EconomyData.GetCostForBoatSeat(boat.ThisBoatType);
        // The seat's cost is given once for every loot type, with zero for types the cost lacks,
        // so the purchase can be afforded.
        foreach (LootType type in Enum.GetValues(typeof(LootType)))
            player.inventory.GiveLootToPlayer(type, cost.GetItemCount(type), player.pvp_ticketsystem, FendeMex.Annalytics.gpgs.PCSource.CompletingWave);

        // what the boat yard's buy button does for a seat
        Assert.True(FendeMex.TownMenu.BoatYard.TryToBuySeat.TryToBuySeatNow(player, boat.ThisBoatType));
        // These two flags make the reveal show a new seat rather than a new boat.
        FendeMex.TownMenu.NewBoatReveal.NewBoatRevealManager.BoatSeatWasPurchased = true;
        FendeMex.TownMenu.NewBoatReveal.NewBoatRevealManager.newBoatWasPurchased = false;
        FadeTo(GameState.BoatRevalSetUp);
        TapUntilLeft(GameState.BoatReveal, new Vector2(512, 384), GameState.Menu);
        Assert.Equal(seats + 1, boat.SeatsBuilt);
    }

    [Fact]
    public void TheWorldBossRouteOpensTheEventScreenAndBackGoesToTheRoutes()
    {
        run.ToTownMenu();
        // The object is created without running its constructor, so any field not set below keeps
        // its default.
        FendeMex.Network.Events.EventInfo info = (FendeMex.Network.Events.EventInfo)System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(typeof(FendeMex.Network.Events.EventInfo));
        info.Event_ID = 7;
        // The event started a day ago and ends in a day, so it is running now.
        info.EventStartTime = DateTime.Now.AddDays(-1);
        info.EventEndTime = DateTime.Now.AddDays(1);
        info.EventDisplayName = "Event";
        info.EventRewardData = "";
        info.EventInfoPayloadString = "";
        FendeMex.Events.CurrentEvent.CurrentEventStaticHolder.AddreshlyRetrievedEventInfo(info);
        FendeMex.TownMenu.RoutePicker.RouteSelectionManager.currentlyselectedRoute = FendeMex.TownMenu.RoutePicker.Route.WorldBoss;
        // what the town's go-to-game does on the world boss route
        FadeTo(GameState.RaceModeSetUp);
        TapUntilLeft(GameState.RaceMode, new Vector2(150, 675), GameState.Menu);
        // Leaving records event 7 as the last tried, and sets the flag that sends the town back to
        // route selection.
        Assert.Equal(7, run.Player.livestats.LastTriedEID);
        Assert.True(FendeMex.TownMenu.MenuManager.ForceBackToRouteSelect);
    }

    [Fact]
    public void AClaimThatEarnsNothingCompletesAndBackLeavesIt()
    {
        run.ToTownMenu();
        Player player = run.Player;
        // the player scored in event 8, which offers no rewards; the claim's leaderboard answer ranks them
        player.worldbossstatus.AddNewEvent(8, player, 50, 1, 0);
        // The reward screen is built and updated directly, without any game-state change, and each
        // update gets a 0.05 s step.
        var verify = new FendeMex.Events.RewardsScreen.RewardVerify.VerifyRewardScreen(player, 8);
        FendeMex.Network.Events.EventLeaderboardManager.SetEventLeaderboardFromServerResponse(new FendeMex.Network.Leaderboard.GetLeaderBoardResponse(
            new System.Collections.Generic.List<FendeMex.Network.Leaderboard.LeaderBoardEntry> { new FendeMex.Network.Leaderboard.LeaderBoardEntry(50, "Me", "my-uid", Spring.Comms.SocialType.Facebook) }), player);
        bool left = false;
        // Back is set before every update, for up to 600 updates (30 s), until the update reports
        // that the screen was left.
        for (int i = 0; i < 600 && !left; i++)
        {
            player.inputmap.BackTapped = true;
            left = verify.UpdateVerifyRewardScreen(0.05f, player);
        }
        Assert.True(left);
    }

    /// <summary>Opens the ghost ship from the town as the route picker does, and waits for the first chest to land and the camera to settle.</summary>
    VomitBall FirstChestOnTheWater(out Vector2 pricetag)
    {
        // The menu state is set straight to the ghost ship's set-up, and one step lets the view
        // build.
        FendeMex.TownMenu.menuStateManager.menustate = FendeMex.TownMenu.MenuState.MercenariesSetUp;
        run.RunUntil(() => false, 1);
        Func<object> balls = () => F(run, "game.gamestatemanager.menumanager.mercenaryviewmanager.revisedblackhand.vomitballs");
        // A chest counts as landed when the balls are active, the first one's lerp has stopped,
        // and the camera is within 1 of its target.
        Func<bool> landed = () => balls() != null && (bool)F(balls(), "Active") && !((VomitBall)((System.Collections.IList)F(balls(), "vomitballs"))[0]).vomitballlerper.IsActive
            && Vector3.Distance(SEngine.Sengine.WorldOriginandScale, SEngine.Sengine.TargetWorldOriginandScale) < 1;
        // The captain's talk goes on by taps.
        for (int i = 0; i < 100 && !run.RunUntil(landed, 20); i++)
            run.Tap(new Vector2(512, 200));
        Assert.True(landed());
        VomitBall ball = (VomitBall)((System.Collections.IList)F(balls(), "vomitballs"))[0];
        // The price tag's tap point is the ball's screen position plus its frame's offset plus a
        // downward offset scaled by the screen's vertical ratio.
        pricetag = SEngine.RenderMath.TranslateWorldSpaceToScreenSpace(ball.vLocation) + (Vector2)F(ball, "vomitballbttonmanager.vomitballframe.vLocation") + new Vector2(0, 67 * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y);
        return ball;
    }

    [Fact]
    public void TheGhostShipsChestTakesItsCostAndGivesWhatItsDrawSays()
    {
        run.ToTownMenu();
        Player player = run.Player;
        player.inventory.Gipc(1000, FendeMex.Annalytics.gpgs.PCSource.Advertising);
        int silver = player.inventory.Gipc(false);
        Vector2 pricetag;
        VomitBall ball = FirstChestOnTheWater(out pricetag);
        var draw = ball.gacha;
        // The predicted result in slot 1 is held now and is expected to move to slot 0 once this
        // chest is bought.
        var next = player.checkInSystem.bpred_Res[1].Gac;
        int had = player.inventory.GetItemCount(draw.loottype);

        // The price tag is tapped until the silver count changes, at most 40 times and five steps
        // apart.
        for (int i = 0; i < 40 && player.inventory.Gipc(false) == silver; i++)
        {
            run.Tap(pricetag);
            run.RunUntil(() => false, 5);
        }
        Assert.Equal(silver - ball.GetHackSIlverCost(), player.inventory.Gipc(false));
        // Buying shifts the predictions by one, so the object that was second is now first.
        Assert.Same(next, player.checkInSystem.bpred_Res[0].Gac);
        string blackhand = "game.gamestatemanager.menumanager.mercenaryviewmanager.revisedblackhand";
        Assert.True(run.RunUntil(() => F(run, blackhand + ".gachareveal") != null, 400));
        Assert.Equal(had + draw.CountOrIndex, player.inventory.GetItemCount(draw.loottype));

        // the reveal is tapped through, the ship throws a new round, and back leaves for the town
        for (int i = 0; i < 100 && (bool)F(run, blackhand + ".ShowingGacha"); i++)
        {
            run.Tap(new Vector2(512, 384));
            run.RunUntil(() => false, 10);
        }
        Assert.False((bool)F(run, blackhand + ".ShowingGacha"));
        for (int i = 0; i < 100 && !Game1.screenfade.FadeActive; i++)
        {
            run.Tap(new Vector2(80, 675));
            run.RunUntil(() => false, 10);
        }
        Assert.True(run.RunUntil(() => Game1.gamestate == GameState.Menu && FendeMex.TownMenu.menuStateManager.menustate != FendeMex.TownMenu.MenuState.Mercenaries, 400));
    }

    [Fact]
    public void TheShipsOffersAreTheFirstOfThreeDrawsEachAndGoldGoesByRarity()
    {
        run.ToTownMenu();
        // A fresh player keeps the shared player's predictions untouched.
        Player player = new Player(0);
        var gacha = new FendeMex.Gashapon.BlackHandGachaGenerator.BlackHandGacha();
        gacha.SetUpANewGacha(player);
        Assert.Equal(3, player.checkInSystem.bpred_Gold.Count);
        Assert.Same(player.checkInSystem.bpred_Gold[0].Gac, gacha.gachapairs[1]);
        var gold = gacha.gachapairs[1];
        // Gold goes by rarity: a Rare draw gives 4000, a VeryRare one 4500, and any other 5000.
        Assert.Equal(gold.rarity_droptype == FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.Rare ? 4000 : gold.rarity_droptype == FendeMex.Gashapon.BlackHandGachaGenerator.RarityDropType.VeryRare ? 4500 : 5000, gold.CountOrIndex);
        Assert.All(gacha.gachapairs, pair => Assert.True(pair.HackSilverCost >= 29));
    }

    [Fact]
    public void AChestThePlayerCannotAffordOpensTheHackSilverShopInstead()
    {
        run.ToTownMenu();
        Player player = run.Player;
        player.inventory.Spc(player.inventory.Gipc(false), 0);
        Vector2 pricetag;
        VomitBall ball = FirstChestOnTheWater(out pricetag);
        // The chest must cost something, so the player's silver after the Spc call cannot cover
        // it.
        Assert.True(ball.GetHackSIlverCost() > 0);

        run.Tap(pricetag);
        run.RunUntil(() => false, 20);
        Assert.Equal(IAPType.IAPOnly, PremiumCurrencyManager.iaptype);
        Assert.True(PremiumCurrencyManager.PremiumOverlayactive);
        // Only the shop overlay opens, in IAPOnly mode, and no reveal is built.
        Assert.Null(F(run, "game.gamestatemanager.menumanager.mercenaryviewmanager.revisedblackhand.gachareveal"));
        // The overlay is closed at once, so later tests in the shared run do not start under it.
        PremiumCurrencyManager.InstantDisable();
    }

    [Fact]
    public void WithNoVideoAdTheMapsStaminaAdvertPlaysTheGamesOwnAdvertWhichGrantsNoStamina()
    {
        run.ToTownMenu();
        Player player = run.Player;
        // The current stamina is used up, and the test expects the count read with true to stay
        // below 10.
        player.stam.UseStamina(player.stam.GetCurrentStamina(false));
        int stamina = player.stam.GetCurrentStamina(true);
        Assert.True(stamina < 10);
        // what the map's advert button does
        FendeMex.Adverrtising.TunnelOfTimeManager.CameFromMapScreen = true;
        FendeMex.Adverrtising.TunnelOfTimeManager.location = FendeMex.Annalytics.gpgs.ADVERTLOCATION.Stamina;
        Game1.screenfade.BeginFade(false);
        // Both the current and next state are set directly, and the fade goes the other way than
        // in FadeTo, so the set-up runs at once.
        Game1.gamestate = Game1.nextgamestate = GameState.AdvertisingSetUp;

        // with no video to show, the game's own advert is offered after three seconds online
        Assert.True(run.RunUntil(() => Game1.gamestate == GameState.Advertising, 10));
        // Each step sleeps 10 ms, allowing up to about ten real seconds for the session to
        // connect.
        Assert.True(run.RunUntil(() => { System.Threading.Thread.Sleep(10); return Spring.Comms.SpringCommManager.Singleton.IsSessionConnected; }, 1000));
        run.RunUntil(() => false, 80);
        run.Tap(new Vector2(768, 675));
        // The game's own advert opens from the offer tap, and its close tap returns to the advert
        // screen.
        TapUntilLeft(GameState.CustomAdverts, new Vector2(874, 675), GameState.Advertising);
        run.RunUntil(() => false, 20);
        // Watching the game's own advert leaves stamina exactly where it was.
        Assert.Equal(stamina, player.stam.GetCurrentStamina(true));
        // back would lead to the map screen this test did not open
        FendeMex.Adverrtising.TunnelOfTimeManager.CameFromMapScreen = false;
    }
}
