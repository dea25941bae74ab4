using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace FendeMex.Game.EventStuff
{
    /// <summary>
    /// The event raid's readout in place of the distance display: the event score and the run's
    /// time left. When the event's timer runs out the run ends as a timed-out event run.
    /// </summary>
    class EventStuffManager
    {
        float TimeLeft;
        int Score;

        public EventStuffManager(Player player, FendeMex.Events.CurrentEvent.EventHolder eventholder)
        {
            TimeLeft = eventholder.EventTimer;
        }

        public void UpdateEventStuffManager(float DeltaTime, Player player, GaneOverHandler gameovermanager, RowBar.RowBarManager rowbarmanager, AttackButton.AttackButtonManager attackbuttonmanager, FendeMex.Events.CurrentEvent.EventHolder eventholder)
        {
            Score = player.livestats.CurrentEventScore;
            if (TimeLeft > 0 && !gameovermanager.GameOver)
            {
                TimeLeft -= DeltaTime;
                if (TimeLeft <= 0)
                {
                    TimeLeft = 0;
                    gameovermanager.SetGameOver(rowbarmanager, attackbuttonmanager, player, true);
                }
            }
        }

        public void DrawEventStuffManager(SpriteBatch pointspritebatch)
        {
            int seconds = (int)System.Math.Ceiling(TimeLeft);
            TextFunctions.DrawTextWithDropShadow(Score.ToString(), 4, new Vector2(20, 20), Color.Gold, 1, AssetContainer.PixelFont, pointspritebatch);
            TextFunctions.DrawTextWithDropShadow((seconds / 60) + ":" + (seconds % 60).ToString("00"), 4, new Vector2(880, 20), Color.White, 1, AssetContainer.PixelFont, pointspritebatch);
        }
    }
}
