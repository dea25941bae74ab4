using FendeMex;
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
}
