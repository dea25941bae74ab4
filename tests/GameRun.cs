using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using FendeMex;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using Xunit;
using Xunit.Abstractions;

// One test at a time, all on one thread (the game's GL context is its thread's); the collections by name, so the network tests log in before the game does
// ("GameServer" < "Test collection for ..." < "The game").
[assembly: CollectionBehavior(DisableTestParallelization = true, MaxParallelThreads = 1)]
[assembly: TestCollectionOrderer("CollectionsByName", "Tests")]

public class CollectionsByName : ITestCollectionOrderer
{
    public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> testCollections)
    {
        return testCollections.OrderBy(c => c.DisplayName, StringComparer.Ordinal);
    }
}

[CollectionDefinition("The game")]
public class TheGame : ICollectionFixture<GameRun> { }

/// <summary>
/// The game as the host runs it (needs xvfb-run and ALSOFT_DRIVERS=null,), one for the whole run and
/// stepped by the tests: MainActivity's Play services and Facebook, then Game1 from the splash on, with the save in its own file.
/// </summary>
public class GameRun : IDisposable
{
    class SteppedGame : Game1
    {
        public void Step(float DeltaTime)
        {
            GameTime gametime = new GameTime(TimeSpan.Zero, TimeSpan.FromSeconds(DeltaTime));
            // What Game.Tick does first: frees the sound effects that have finished.
            FrameworkDispatcher.Update();
            Update(gametime);
            Draw(gametime);
        }
    }

    readonly SteppedGame game;
    internal readonly HashSet<GameState> Seen = new HashSet<GameState>();

    public GameRun()
    {
        Player.FileNameForSave = "GameRun.dat";
        SEngine.Reader.DeleteFile(Player.FileNameForSave);
        MainActivity activity = new MainActivity();
        new GooglePlayServices.GooglePlayServicesManager(activity);
        BrasaVel.SocialManager.InitializeFacebookSDK(activity);
        game = new SteppedGame();
        game.RunOneFrame();
    }

    internal Player Player { get { return game.players[0]; } }

    /// <summary>Steps frames until done holds (true) or the frames run out (false).</summary>
    public bool RunUntil(Func<bool> done, int frames = 4000, float DeltaTime = 0.05f)
    {
        for (int frame = 0; frame < frames && !done(); frame++)
        {
            game.Step(DeltaTime);
            Seen.Add(Game1.gamestate);
        }
        return done();
    }

    /// <summary>Runs on to the town menu, from the splash the first time.</summary>
    public void ToTownMenu()
    {
        if (Game1.gamestate != GameState.Menu && Seen.Contains(GameState.Menu))
            Game1.gamestate = Game1.nextgamestate = GameState.MenuSetUp;
        Assert.True(RunUntil(() => Game1.gamestate == GameState.Menu && !Game1.screenfade.FadeToBlackComplete));
    }

    /// <summary>
    /// Follows a path of fields (private ones too) or properties, from an object or, where it is a
    /// type, its statics: where the game keeps no handle on a screen. Null once one is null or missing.
    /// </summary>
    internal static object Field(object o, params string[] path)
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        foreach (string name in path)
        {
            if (o == null)
                return null;
            Type t = o as Type ?? o.GetType();
            object from = o is Type ? null : o;
            FieldInfo f = null;
            for (Type b = t; b != null && f == null; b = b.BaseType)
                f = b.GetField(name, Any);
            PropertyInfo p = f == null ? t.GetProperty(name, Any) : null;
            o = f != null ? f.GetValue(from) : p?.GetValue(from);
        }
        return o;
    }

    static readonly MethodInfo AddEvent = typeof(TouchPanel).GetMethod("AddEvent", BindingFlags.NonPublic | BindingFlags.Static, null, new[] { typeof(int), typeof(TouchLocationState), typeof(Vector2) }, null);

    /// <summary>A finger's touch event at a point of the reference screen.</summary>
    internal static void Touch(int finger, TouchLocationState state, Vector2 at)
    {
        AddEvent.Invoke(null, new object[] { finger, state, at / SEngine.Sengine.ReferenceScreenRes * SEngine.Game1.ScreenResolution });
    }

    /// <summary>A finger down and up at a point of the reference screen, a frame each.</summary>
    public void Tap(Vector2 at)
    {
        Touch(1, TouchLocationState.Pressed, at);
        RunUntil(() => false, 1);
        Touch(1, TouchLocationState.Released, at);
        RunUntil(() => false, 1);
    }

    public void Dispose()
    {
        game.Dispose();
    }
}
