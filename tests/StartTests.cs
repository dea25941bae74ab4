/*
 * Checks that a fresh run reaches the town menu by way of the intro cut scene and writes a save
 * that a new Player can load. Also checks that the mouse stands in for the first finger when no
 * touch is reported.
 */
using FendeMex;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using SEngine.Input;
using Xunit;

[Collection("The game")]
public class StartTests
{
    readonly GameRun run;
    public StartTests(GameRun run) { this.run = run; }

    [Fact]
    public void TheGameRunsFromTheSplashThroughTheIntroToTheTownMenuAndSaves()
    {
        run.ToTownMenu();
        Assert.Contains(GameState.IntroCutScene, run.Seen);
        Assert.True(SEngine.Reader.DoesFileExist(Player.FileNameForSave));

        // The next start reads the save back.
        Assert.True(new Player(0).LoadThisPlayer(false));
    }

    [Fact]
    public void TheLeftMouseButtonIsTheFirstFingerWhenNoTouchIsOnThePanel()
    {
        TouchInput touch = new TouchInput();
        ButtonState up = ButtonState.Released, down = ButtonState.Pressed;
        // Mouse positions are in window pixels and tap arrays are in reference resolution, so each
        // expected point is scaled by reference over screen resolution.
        Vector2 scale = SEngine.Sengine.ReferenceScreenRes / SEngine.Game1.ScreenResolution;

        MouseStatus.SetMouse(new MouseState(300, 200, 0, down, up, up, up, up));
        touch.SetTouchInput(1 / 60f);
        Assert.Equal(new Vector2(300, 200) * scale, touch.MultiTouchTapArray[0]);
        // Moving 150 pixels right while the button is held must start a drag read as a right
        // swipe, and releasing must report the release point and end the drag.
        MouseStatus.SetMouse(new MouseState(450, 200, 0, down, up, up, up, up));
        touch.SetTouchInput(1 / 60f);
        Assert.True(touch.DragActive && touch.SwipeRight);
        MouseStatus.SetMouse(new MouseState(450, 200, 0, up, up, up, up, up));
        touch.SetTouchInput(1 / 60f);
        Assert.Equal(new Vector2(450, 200) * scale, touch.ReleaseTapArray[0]);
        Assert.False(touch.DragActive);
    }
}
