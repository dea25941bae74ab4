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
    static object F(object o, params string[] path)
    {
        foreach (string name in path)
        {
            Type t = o as Type ?? o.GetType();
            FieldInfo f = null;
            for (; f == null && t != null; t = t.BaseType)
                f = t.GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
            o = f.GetValue(o is Type ? null : o);
        }
        return o;
    }

    object Menu { get { return F(F(run, "game"), "gamestatemanager", "menumanager"); } }

    /// <summary>Goes to a town page as the shortcuts do and lets the camera settle.</summary>
    void GoTo(MenuState page)
    {
        if (menuStateManager.menustate == MenuState.Title)
        {
            run.RunUntil(() => false, 20);
            run.Tap(new Vector2(512, 400));
        }
        TownShortcut_OverrideManager.ForceToThisMenuState = page;
        Assert.True(run.RunUntil(() => menuStateManager.menustate == page && Vector3.Distance(SEngine.Sengine.WorldOriginandScale, SEngine.Sengine.TargetWorldOriginandScale) < 1, 400), menuStateManager.menustate + " " + SEngine.Sengine.WorldOriginandScale + " " + SEngine.Sengine.TargetWorldOriginandScale);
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
        run.ToTownMenu();
        run.Player.stats.TotalRaidsAttempted = 2;
        run.Player.inventory.GiveLootToPlayer(LootType.Gold, 100000, run.Player.pvp_ticketsystem, default);
        GoTo(MenuState.TownHub);
        output.WriteLine("cam " + SEngine.Sengine.WorldOriginandScale);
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

    void GiveLoot(int count)
    {
        foreach (LootType loot in new[] { LootType.Wood, LootType.Nails, LootType.Cloth, LootType.Rope, LootType.Iron, LootType.Gold })
            run.Player.inventory.GiveLootToPlayer(loot, count, run.Player.pvp_ticketsystem, default);
    }

    [Fact]
    public void TheBoatYardBuysASeatForItsCost()
    {
        run.ToTownMenu();
        run.Player.stats.TotalRaidsAttempted = Math.Max(run.Player.stats.TotalRaidsAttempted, 2);
        GiveLoot(100000);
        GoTo(MenuState.BoatYard);
        TapWorld(new Vector2(FendeMex.TownMenu.World.MainLayer.BoatyardHouse.BoatHouseLocation.X, SceneData.FloorHeight - 100));
        object overlay = null;
        Assert.True(run.RunUntil(() => (overlay = F(Menu, "boatyardmanager", "boatyardoverlay")) != null && ((Vector2)F(overlay, "positioncontroller", "Offset")).X == 0, 200));
        FendeMex.PlayerBoatData boat = run.Player.GetMostRecentlySelectedBoatData();
        int seats = boat.SeatsBuilt, wood = run.Player.inventory.GetItemCount(LootType.Wood);
        output.WriteLine("seats " + seats + " boat " + boat.ThisBoatType);
        run.Tap((Vector2)F(overlay, "boatyardframe", "revisedpanel", "costlayout", "alchemisttopupbutton", "vLocation"));
        Assert.Equal(seats + 1, boat.SeatsBuilt);
        Assert.True(run.Player.inventory.GetItemCount(LootType.Wood) < wood);
        // The seat is shown on the boat reveal, which then returns to the town.
        Assert.True(run.RunUntil(() => Game1.gamestate == GameState.BoatReveal, 200));
        Assert.True(TapUntil(() => Game1.gamestate == GameState.Menu, new Vector2(512, 400)));
    }
}
