using System;
using FendeMex;
using Microsoft.Xna.Framework;
using SEngine.Localization;
using Xunit;

[Collection("GameServer")]
public class StartTests
{
    class SteppedGame : Game1
    {
        public void Step(float DeltaTime)
        {
            GameTime gametime = new GameTime(TimeSpan.Zero, TimeSpan.FromSeconds(DeltaTime));
            Update(gametime);
            Draw(gametime);
        }
    }

    // Runs the game itself: needs a display (xvfb-run) and ALSOFT_DRIVERS=null.
    [Fact]
    public void UpdateRunsFromTheSplashThroughTheIntroToTheTownMenu()
    {
        Player.FileNameForSave = "StartTests_first.dat";
        SEngine.Reader.DeleteFile(Player.FileNameForSave);
        new GooglePlayServices.GooglePlayServicesManager(new MainActivity());
        using (SteppedGame game = new SteppedGame())
        {
            game.RunOneFrame();
            bool PlayedIntro = false;
            for (int frame = 0; frame < 4000 && Game1.gamestate != GameState.Menu; frame++)
            {
                game.Step(0.05f);
                PlayedIntro |= Game1.gamestate == GameState.IntroCutScene;
            }
            Assert.True(PlayedIntro);
            Assert.Equal(GameState.Menu, Game1.gamestate);
            Assert.True(SEngine.Reader.DoesFileExist(Player.FileNameForSave));

            // The next start reads the save back.
            Player next = new Player(0);
            Assert.True(next.LoadThisPlayer(false));
        }
    }
}
