using System;
using System.Reflection;
using FendeMex;
using FendeMex.GenericUI.AlchemistTopUp;
using FendeMex.GenericUI.AlchemistTopUp.AlchemistInfo;
using FendeMex.LootUsage;
using FendeMex.Annalytics.gpgs;
using FendeMex.PremiumCurrency;
using FendeMex.TownMenu;
using FendeMex.TownMenu.MessageDisplay;
using Microsoft.Xna.Framework;
using Xunit;

[Collection("The game")]
public class PremiumEventsTests
{
    readonly GameRun run;
    public PremiumEventsTests(GameRun run) { this.run = run; }

    static object Field(object o, string name)
    {
        for (System.Type t = o.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            if (f != null) return f.GetValue(o);
        }
        throw new MissingFieldException(o.GetType().Name, name);
    }

    /// <summary>The town menu past its title screen (a tap there goes on to the camp fire).</summary>
    void InTown()
    {
        run.ToTownMenu();
        if (menuStateManager.menustate != MenuState.Title && menuStateManager.menustate != MenuState.CampFire && menuStateManager.menustate != MenuState.Pier)
        {
            Game1.gamestate = Game1.nextgamestate = GameState.MenuSetUp;
            run.ToTownMenu();
        }
        if (menuStateManager.menustate == MenuState.Title)
        {
            run.RunUntil(() => false, 20);
            run.Tap(new Vector2(512, 384));
            Assert.True(run.RunUntil(() => menuStateManager.menustate == MenuState.CampFire, 100));
        }
    }

    static string State(GameRun run)
    {
        return Game1.gamestate + " " + menuStateManager.menustate + " " + SEngine.Sengine.WorldOriginandScale + " " + SEngine.Sengine.TargetWorldOriginandScale + " " + FendeMex.TutorialSystem.TownMenuTutorial.TownTutorialManager.activetowntutorial + " " + GameFlags.GetBlockDialogueButtons() + " " + TownShortcut_OverrideManager.ForceOpenThisSubMenu + " " + FendeMex.Game.Tutorial.GameTutorialChecker.GameTutorialState + " " + run.Player.stats.TutorialProgress;
    }

    [Fact]
    public void ANewPlayersTutorialsLeadThroughTheTownIntoTheFirstBattle()
    {
        InTown();
        run.Player.stats.TutorialProgress = 0;
        run.Player.stats.TotalRaidsAttempted = 0;
        TownShortcut_OverrideManager.ShortCutWasTapped(FendeMex.TownMenu.ShortCuts.SHORTCUT.Merchant, run.Player);
        Assert.True(run.RunUntil(() => FendeMex.TutorialSystem.TownMenuTutorial.TownTutorialManager.activetowntutorial == FendeMex.TutorialSystem.TownMenuTutorial.ActiveTownTutorial.Introduction, 200), State(run));
        for (int i = 0; i < 10 && FendeMex.TutorialSystem.TownMenuTutorial.TownTutorialManager.activetowntutorial != FendeMex.TutorialSystem.TownMenuTutorial.ActiveTownTutorial.None; i++)
        {
            run.RunUntil(() => false, 40);
            run.Tap(new Vector2(512, 384));
        }
        Assert.True(FendeMex.TutorialSystem.TownMenuTutorial.TownTutorialManager.activetowntutorial == FendeMex.TutorialSystem.TownMenuTutorial.ActiveTownTutorial.None, State(run));
        TownShortcut_OverrideManager.ShortCutWasTapped(FendeMex.TownMenu.ShortCuts.SHORTCUT.Pier, run.Player);
        Assert.True(run.RunUntil(() => run.Player.stats.TutorialProgress == 2, 300), State(run));
        run.RunUntil(() => SEngine.Sengine.WorldOriginandScale == SEngine.Sengine.TargetWorldOriginandScale, 300);
        FendeMex.Boats.Boat boat = ((FendeMex.TownMenu.Pier.PierManager)Field(Field(Field(run, "game"), "gamestatemanager"), "menumanager").GetType().GetField("piermanager", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Field(Field(Field(run, "game"), "gamestatemanager"), "menumanager"))).boatmanager.boat;
        float height = (boat.sail != null ? boat.sail.DrawRect.Height : boat.boatpieces[0].DrawRect.Height) * boat.boatpieces[0].scale;
        run.Tap(SEngine.RenderMath.TranslateWorldSpaceToScreenSpace(boat.BoatPosition) - new Vector2(boat.FullBoatLength, height) * 0.5f);
        Assert.True(run.RunUntil(() => menuStateManager.menustate == MenuState.RoutePicker, 600), State(run));
    }

    /// <summary>The premium currency overlay's layout on screen (after its slide-in).</summary>
    object Layout(FendeMex.PremiumCurrency.FSM.LAYOUT_TYPE type)
    {
        object fsm = Field(Field(Field(Field(run, "game"), "gamestatemanager"), "premiumcurrencymanager"), "overlayframe");
        Func<System.Collections.IDictionary> layouts = () => (System.Collections.IDictionary)Field(Field(fsm, "layoutFSM"), "layouts");
        Assert.True(run.RunUntil(() => layouts().Contains(type) && ((FendeMex.PremiumCurrency.Layout.BaseLayout)layouts()[type]).lerpComplete, 200));
        return layouts()[type];
    }

    [Fact]
    public void BuyingHacksilverWithRealMoneyEndsUnpaidAndAddsNothing()
    {
        InTown();
        int before = run.Player.inventory.Gipc(true);
        PremiumCurrencyManager.ActivatePremiumCurrencyManager(IAPType.IAPOnly);
        var pack = ((FendeMex.PremiumCurrency.Layout.HackSilverPurchaseLayout)Layout(FendeMex.PremiumCurrency.FSM.LAYOUT_TYPE.HACKSILVERPURCHASE)).GetButtons()[0];
        run.Tap(pack.vLocation);
        Assert.True(run.RunUntil(() => !PremiumCurrencyManager.PremiumOverlayactive && !Game1.purchaseoverlay.IsPurchaseActiave(), 400));
        Assert.True(FendeMex.MessageDisplaySystem.PendingMessages.WaitingToDisplayNormalPriorityMessage || DuringMenuMessageDisplayManager.MessagePopUpIsActive);
        Assert.Equal(before, run.Player.inventory.Gipc(true));
    }

    [Fact]
    public void HacksilverBuysAFullStaminaBar()
    {
        InTown();
        run.Player.inventory.Gipc(30, PCSource.None);
        int hacksilver = run.Player.inventory.Gipc(true);
        run.Player.stam.UseStamina(run.Player.stam.GetCurrentStamina());
        PremiumCurrencyManager.ActivatePremiumCurrencyManager(IAPType.ReclaimStaminaForHackSilver);
        var yes = (FendeMex.GenericUI.UIButton)Field(Layout(FendeMex.PremiumCurrency.FSM.LAYOUT_TYPE.RECLAIMSTAMINAFORHACKSILVER), "yesButton");
        run.Tap(yes.vLocation);
        Assert.True(run.RunUntil(() => !PremiumCurrencyManager.PremiumOverlayactive, 400), yes.vLocation + " " + run.Player.inventory.Gipc(true) + " " + hacksilver + " " + run.Player.stam.GetCurrentStamina() + " " + Field(Field(Field(Field(Field(run, "game"), "gamestatemanager"), "premiumcurrencymanager"), "overlayframe"), "layoutFSM").GetType().GetField("currState", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Field(Field(Field(Field(Field(run, "game"), "gamestatemanager"), "premiumcurrencymanager"), "overlayframe"), "layoutFSM")));
        Assert.Equal(hacksilver - 20, run.Player.inventory.Gipc(true));
        Assert.Equal(System.Math.Max(run.Player.stam.GetStamcap(), 20), run.Player.stam.GetCurrentStamina());
    }

    [Fact]
    public void TheDailyCheckInPaysOnceADay()
    {
        InTown();
        run.Player.stats.TotalRaidsAttempted = 5;
        int gold = run.Player.inventory.GetItemCount(LootType.Gold);
        TownShortcut_OverrideManager.ShortCutWasTapped(FendeMex.TownMenu.ShortCuts.SHORTCUT.DailyCheckIn, run.Player);
        var seen = new System.Collections.Generic.List<MenuState>();
        bool ok = run.RunUntil(() => { if (seen.Count == 0 || seen[seen.Count - 1] != menuStateManager.menustate) seen.Add(menuStateManager.menustate); return menuStateManager.menustate == MenuState.Dailies; }, 600);
        Assert.True(ok, string.Join(",", seen) + " " + State(run));
        run.RunUntil(() => false, 300);
        Assert.True(run.Player.checkInSystem.HasClaimedDailyToday);
        Assert.Equal(gold + 100, run.Player.inventory.GetItemCount(LootType.Gold));
    }
}
