/*
 * Shows three distance widgets at the same top-left offset and a new-best overlay. They are
 * updated and drawn together each frame. The best distance is read once, when the manager is
 * created. The overlay is triggered at most once per manager, when the shown distance first passes
 * that stored value.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Game.GameUI.Distance;
using FendeMex.Game.GameUI.Distance.HighscoreOverlay;

namespace FendeMex.Game.GameUI
{
    /// <summary>
    /// The distance rowed this run, in its frame at the top left, with the overlay that calls
    /// out a new best once the run passes the distance held before it started.
    /// </summary>
    class DistanceDisplayManager
    {
        MainFrameForDistance mainframe;
        HighScoreFrame highscoreframe;
        PlayerDistanceDisplay playerdistancedisplay;
        Highscoreoverlaymanager highscoreoverlay;
        /// <summary>
        /// Fixed for the whole run, so any record saved while the run is under way does not move
        /// the target.
        /// </summary>
        int BestAtStart;
        bool NewBestShown;
        Vector2 Offset = new Vector2(10, 10);

        public DistanceDisplayManager(Player player)
        {
            mainframe = new MainFrameForDistance();
            highscoreframe = new HighScoreFrame();
            playerdistancedisplay = new PlayerDistanceDisplay();
            highscoreoverlay = new Highscoreoverlaymanager();
            highscoreoverlay.Reset();
            BestAtStart = player.stats.GetBestDistance_DisplayInt();
        }

        public void UpdateDistanceDisplayManager(float DeltaTime, Player player)
        {
            mainframe.UpdateMainFrameForDistance(player);
            highscoreframe.UpdateHighScoreFrame();
            playerdistancedisplay.UpdatePlayerDistanceDisplay(player, DeltaTime);
            // A stored best of zero, as on a first run, never triggers it. Example: with a best of
            // 500, the overlay fires on the first frame the distance reaches 501 and never again.
            if (!NewBestShown && BestAtStart > 0 && playerdistancedisplay.Distance > BestAtStart)
            {
                NewBestShown = true;
                highscoreoverlay.ActivateNewBest(null, true);
            }
            highscoreoverlay.UpdateHighscoreoverlaymanager(DeltaTime);
        }

        public void DrawDistanceDisplayManager(SpriteBatch pointspritebatch)
        {
            // The high-score frame is drawn under the main frame, and the overlay over both.
            highscoreframe.DrawHighScoreFrame(pointspritebatch, Offset);
            mainframe.DrawMainFrameForDistance(pointspritebatch, Offset);
            playerdistancedisplay.DrawPlayerDistanceDisplay(pointspritebatch, Offset);
            highscoreoverlay.DrawHighscoreoverlaymanager(pointspritebatch);
        }
    }
}
