using System;
using FendeMex;
using FendeMex.LootUsage;
using FendeMex.PremiumCurrency;
using FendeMex.TownMenu.Recruitment.Heroes.HeroButtons;
using Microsoft.Xna.Framework;
using Xunit;

/// <summary>The screens of GameStateManager, each reached the way the game leads there.</summary>
[Collection("The game")]
public class ScreensTests
{
    readonly GameRun run; readonly Xunit.Abstractions.ITestOutputHelper o;
    public ScreensTests(GameRun run, Xunit.Abstractions.ITestOutputHelper o) { this.run = run; this.o = o; }
    void P(params string[] paths) { foreach (string p in paths) o.WriteLine(p + " = " + Dbg.F(run, "game.gamestatemanager." + p)); o.WriteLine("state " + Game1.gamestate + " next " + Game1.nextgamestate + " fade " + Game1.screenfade.FadeActive); }

    /// <summary>What the game's handlers do to leave for a screen.</summary>
    static void FadeTo(GameState next)
    {
        Game1.screenfade.BeginFade(true);
        Game1.nextgamestate = next;
    }

    /// <summary>Runs until the screen is up (faded in), then taps at a point until the game leaves it for another.</summary>
    void TapUntilLeft(GameState screen, Vector2 at, GameState to)
    {
        bool up = run.RunUntil(() => Game1.gamestate == screen && !Game1.screenfade.FadeActive, 400);
        P(Dump);
        Assert.True(up);
        for (int i = 0; i < 100 && !Game1.screenfade.FadeActive; i++)
        {
            run.Tap(at);
            run.RunUntil(() => false, 10);

        }
        Assert.True(run.RunUntil(() => Game1.gamestate == to, 400));
    }

    string[] Dump = new string[0];
    [Fact]
    public void LevelUpSpendsTheGoldAndLevelsTheHeroUp()
    {
        run.ToTownMenu();
        Player player = run.Player;
        HeroSelectButtonManager.SelectedJeroForLevellingUp = 0;
        int level = player.herostatusinfo.herostatuses[0].GetAsscensionLevel();
        player.inventory.GiveLootToPlayer(LootType.Gold, 500, player.pvp_ticketsystem, FendeMex.Annalytics.gpgs.PCSource.CompletingWave);
        int gold = player.inventory.GetItemCount(LootType.Gold);
        player.herostatusinfo.herostatuses[0].SubAssencion_XPLevel = 100;

        PremiumCurrencyResult.SpendGold(IAPType.HeroLevelUp, 100, player);
        Dump = new[] { "levelupviewmanager.levelupmanager.env_pillarmanager.pillarstate", "levelupviewmanager.levelupmanager.env_pillarmanager.pillarthing.vLocation", "levelupviewmanager.levelupmanager.env_pillarmanager.pillarthing.ReadyToSink", "levelupviewmanager.levelupmanager.effectsmanager.LightningIsComplete" };
        TapUntilLeft(GameState.LevelUpHeroView, new Vector2(512, 384), GameState.Menu);
        Assert.Equal(gold - 100, player.inventory.GetItemCount(LootType.Gold));
        Assert.Equal(level + 1, player.herostatusinfo.herostatuses[0].GetAsscensionLevel());
    }

    [Fact]
    public void EvolutionShowsTheEvolvedHeroAndGoesBackToTheTown()
    {
        run.ToTownMenu();
        Player player = run.Player;
        player.inventory.GiveHeroSouls(50);
        FendeMex.LevelUpView.LevelUpViewManager.HeroIDForEvolve = 0;
        // what the evolve overlay's SENDHSOUL result does
        Assert.True(player.inventory.SpendHeroSouls(50));
        FadeTo(GameState.EvolutionSetUp);
        Assert.True(player.herostatusinfo.TryToEvolve(0, player));

        TapUntilLeft(GameState.Evolution, new Vector2(874, 675), GameState.Menu);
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
        weapon.NumberHeldInReserve = 1;
        int level = weapon.CurrentUpgradeLevel;
        LayoutSharedData.weaponRef = 0;
        LayoutSharedData.weaponMergeSuccessRate = 99;
        LayoutSharedData.goldToSpend = 50;

        PremiumCurrencyResult.DoSpecialAction(IAPType.EquipmentMerge, player);
        TapUntilLeft(GameState.MergeResultReveal, new Vector2(512, 384), GameState.Menu);
        Assert.Equal(gold - 50, player.inventory.GetItemCount(LootType.Gold));
        Assert.Equal(0, weapon.NumberHeldInReserve);
        Assert.Equal(level + (FendeMex.WeaponMergeReveal.WeaponMergeRevealManager.WeaponMergeWasSuccess ? 1 : 0), weapon.CurrentUpgradeLevel);
    }

    [Fact]
    public void AVersionNewerThanTheGameCutsInWithTheMessageScreen()
    {
        run.ToTownMenu();
        var status = new FendeMex.Network.Messages.MessageTypes.Message_Serverstatus();
        status.CurrentEventUID = "0";
        status.VersionNumberForThisUsersRegionAndPlatform = 1000;
        FendeMex.MessageDisplaySystem.PendingMessages.AddNewmessage(status, run.Player);
        try
        {
            Assert.True(run.RunUntil(() => Game1.gamestate == GameState.MessageDisplaySystem && !Game1.screenfade.FadeActive, 400));
            Assert.Equal(FendeMex.MessageDisplaySystem.MessageMode.VersionNumberError, ((FendeMex.MessageDisplaySystem.MessageButtonAndEventManager)Dbg.F(run, "game.gamestatemanager.messagedisplaymanager.messgebuttonevents")).messageMode);
            // there is no way on but updating the game
            run.Tap(new Vector2(150, 675));
            Assert.False(run.RunUntil(() => Game1.gamestate != GameState.MessageDisplaySystem, 100));
        }
        finally
        {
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
        int smashes = player.stats.SmashesToFriends;
        // what the sea battle's game-over handler does on the single player route
        FadeTo(GameState.Vallhalla_GameOverSetUp);

        TapUntilLeft(GameState.Vallhalla_GameOver, new Vector2(512, 384), GameState.RelicSmash);
        TapUntilLeft(GameState.RelicSmash, new Vector2(874, 675), GameState.Menu);
        o.WriteLine(player.stats.SmashesToFriends + " " + player.stats.MercyShownToFriends + " " + smashes);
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

        Assert.False(SpringAdvert.AdvertManager_Android.ThereAreAdsToShow());
        run.Tap(new Vector2(768, 675));
        Assert.False(run.RunUntil(() => Game1.gamestate != GameState.Advertising, 40));
        TapUntilLeft(GameState.Advertising, new Vector2(150, 675), GameState.Menu);
        Assert.Equal(FendeMex.TownMenu.MenuState.Options, FendeMex.TownMenu.menuStateManager.menustate);
        Assert.Equal(silver, player.inventory.Gipc(false));
    }
}
