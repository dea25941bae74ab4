/*
 * Each update reads the first tap slot. When not paused, a tap on the 60-by-60 button pauses the
 * game. When paused, DeltaTime is zeroed through the ref, and the next tap resumes play or fades
 * out to the town setup state. Every tap acted on is cleared from the touch input afterwards.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace FendeMex.Game.GameUI.PauseScreen
{
    /// <summary>
    /// The pause button at the top right. Paused, the game gets no time; a tap on the upper half
    /// of the screen resumes, a tap on the lower half leaves the raid for the town.
    /// </summary>
    class PauseScreenManager
    {
        public bool GameIsPaused;
        PauseButton pausebutton;

        public PauseScreenManager()
        {
            pausebutton = new PauseButton();
            GameIsPaused = false;
        }

        /// <summary>
        /// The frame on which pause is tapped still runs with full time; the zeroing only applies
        /// on later frames.
        /// </summary>
        public void UpdatePauseScreenManager(ref float DeltaTime, Player player)
        {
            pausebutton.UpdatePauseButton();
            // Only a tap with X at or above zero is acted on.
            Vector2 tap = player.player.touchinput.MultiTouchTapArray[0];
            if (!GameIsPaused)
            {
                if (tap.X >= 0 && MathStuff.CheckPointCollision(true, pausebutton.vLocation, 1, 60, 60, tap))
                {
                    GameIsPaused = true;
                    // Clearing the input stops the same tap from also reaching the rest of the
                    // game this frame.
                    player.player.touchinput.EmptyTouchInput();
                }
            }
            else
            {
                // Callers that update after this one see zero time, which is what freezes the
                // raid.
                DeltaTime = 0;
                if (tap.X >= 0)
                {
                    if (tap.Y < Sengine.ReferenceScreenRes.Y * 0.5f)
                    {
                        GameIsPaused = false;
                    }
                    else if (Game1.screenfade.FadeActive == false)
                    {
                        GameIsPaused = false;
                        Game1.screenfade.BeginFade(true);
                        Game1.nextgamestate = GameState.MenuSetUp;
                    }
                    player.player.touchinput.EmptyTouchInput();
                }
            }
        }

        public void DraePauseScreenManager(SpriteBatch pointspritebatch)
        {
            pausebutton.DrawPauseB8tton(pointspritebatch);
            if (GameIsPaused)
            {
                // The dark cover and text are drawn over the button only while paused.
                ScreenFade.ForceDrawFade(pointspritebatch, AssetContainer.SpriteSheet, 0.6f);
                TextFunctions.DrawJustifiedText("PAUSED", 8, new Vector2(512, 200), Color.White, 1, AssetContainer.PixelFont, pointspritebatch, true, true);
                TextFunctions.DrawJustifiedText("TAP ABOVE TO RESUME, BELOW TO RETURN TO TOWN", 5, new Vector2(512, 560), Color.White, 1, AssetContainer.PixelFont, pointspritebatch, true, true);
            }
        }
    }
}
