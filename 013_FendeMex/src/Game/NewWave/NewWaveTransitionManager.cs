using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace FendeMex.Game.NewWave
{
    /// <summary>
    /// Covers the screen while the world is rebuilt for the next wave: it fades in, reports the
    /// moment the screen is covered (once), shows the wave number and fades out again.
    /// </summary>
    class NewWaveTransitionManager
    {
        const float FadeTime = 0.6f;
        const float HoldTime = 1.2f;

        public bool Active;
        float Timer;
        bool NewMapShown;
        FullScreenEffect fullscreeneffect;

        public NewWaveTransitionManager()
        {
            fullscreeneffect = new FullScreenEffect();
        }

        public void DoNewWave()
        {
            Active = true;
            Timer = 0;
            NewMapShown = false;
        }

        /// <summary>
        /// True on the one frame the screen is fully covered, when the new map must be built.
        /// </summary>
        public bool UpdateNewWaveTransitionManager(float DeltaTime)
        {
            bool ShowNewMapNow = false;
            Timer += DeltaTime;
            if (!NewMapShown && Timer >= FadeTime)
            {
                NewMapShown = true;
                ShowNewMapNow = true;
            }
            if (Timer >= FadeTime * 2 + HoldTime)
            {
                Active = false;
            }
            fullscreeneffect.fAlpha = GetCover();
            return ShowNewMapNow;
        }

        float GetCover()
        {
            if (Timer < FadeTime)
                return Timer / FadeTime;
            if (Timer < FadeTime + HoldTime)
                return 1f;
            return MathHelper.Clamp(1f - (Timer - FadeTime - HoldTime) / FadeTime, 0, 1);
        }

        public void DrawNewWaveTransitionManager(SpriteBatch pointspritebatch)
        {
            if (!Active)
                return;
            fullscreeneffect.SetAllColours(0, 0, 0);
            fullscreeneffect.DrawFullScreenEffect(pointspritebatch);
            if (NewMapShown)
            {
                TextFunctions.DrawJustifiedText("WAVE " + (TownMenu.World.WaveWrapManager.CurrentWave + 1),
                    8, new Vector2(512, 300), Color.White * GetCover(), 1, AssetContainer.PixelFont, pointspritebatch, true, true);
            }
        }
    }
}
